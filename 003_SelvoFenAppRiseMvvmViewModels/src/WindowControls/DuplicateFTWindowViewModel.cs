/*
 * Holds a selectable list of every article view returned by the article store, plus five nullable
 * section flags that all start false. The list fills during the first initialisation step, after
 * the base step, through a queued load task, and the opener reads the flags and the selection
 * afterwards.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks which article's technical sheet to copy and which of its sections. The opener copies
    /// the sections whose flag is true from the first selected article once Result is true.
    /// </summary>
    public class DuplicateFTWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        /// <summary>
        /// The load task replaces the whole BindingList rather than adding to it, so a binding that
        /// caught the old instance must follow the property change.
        /// </summary>
        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }

        /// <summary>
        /// The flags are bool?, so a three-state checkbox can bind to them; the constructor sets
        /// each one to false so none starts as null.
        /// </summary>
        [Reactive]
        public bool? Definition { get; set; }

        [Reactive]
        public bool? Composition { get; set; }

        [Reactive]
        public bool? Caracteristiques { get; set; }

        [Reactive]
        public bool? Caracteristiques_Phisico { get; set; }

        [Reactive]
        public bool? Contaminants { get; set; }

        #endregion Properties

        #region Constructors

        public DuplicateFTWindowViewModel() : base("Dupliquer une fiche technique")
        {
            // Created empty so the view binds to a non-null list before the load task runs.
            List = new BindingList<SelectableObject<Vue_Article_List>>();
            Definition = false;
            Composition = false;
            Caracteristiques = false;
            Caracteristiques_Phisico = false;
            Contaminants = false;

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                // A null result from the store becomes an empty list on the next line, so the
                // Select never runs on null.
                var articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false);
                // Each article is wrapped in its own SelectableObject, so each row's selection
                // state lives on its wrapper.
                List = new BindingList<SelectableObject<Vue_Article_List>>((articles ?? new List<Vue_Article_List>()).Select(x => new SelectableObject<Vue_Article_List>(x)).ToList());
            });
        }

        #endregion Override Methods
    }
}
