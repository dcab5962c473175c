/*
 * Offers the valid articles as unselected rows for the client being edited. The constructor blocks
 * until the articles are loaded, so List is filled before EndConstructor runs; SelectAllAsync and
 * UnselectAllAsync tick or untick whatever rows they are given.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Selectable list of the valid articles offered for the client being edited. The opener
    /// passes the client's form and a number it reads back (Type), and reads the selected rows of
    /// List once Result is true.
    /// </summary>
    public class Import_ClientViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public EntrepriseEditItemViewModel Entreprise { get; set; }

        [Reactive]
        public int Type { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List_Light>> List { get; set; }

        public Import_ClientViewModel(Tuple<EntrepriseEditItemViewModel, int> client) : base()
        {
            Result = false;
            // A null tuple leaves Entreprise null and Type at 0.
            Entreprise = client?.Item1;
            Type = client?.Item2 ?? 0;
            // Only a placeholder until the load below replaces it.
            List = new BindingList<SelectableObject<Vue_Article_List_Light>>();

            Task.Run(async () =>
            {
                var articles = await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync();
                // A null result gives an empty list; rows whose Valide is not true are left out.
                List = new BindingList<SelectableObject<Vue_Article_List_Light>>((articles ?? new List<Vue_Article_List_Light>()).Where(x => x.Valide == true).Select(x => new SelectableObject<Vue_Article_List_Light>(x)).ToList());
            }).Wait();

            EndConstructor();
        }

        /// <summary>
        /// The sender is not used; only the given rows change.
        /// </summary>
        public async Task SelectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            // Completes at once, so the selection runs synchronously.
            await Task.Delay(0);
            SelectAll(list);
        }

        public async Task UnselectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            UnselectAll(list);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
