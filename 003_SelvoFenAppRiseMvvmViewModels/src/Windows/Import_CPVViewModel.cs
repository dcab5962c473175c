/*
 * Loads the articles that the import window offers as selectable items, blocking in the
 * constructor until the list is ready. The articles come from the tuple or from one of two data
 * store calls. Each one is wrapped in a SelectableObject. Result starts false and is not changed
 * here.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_CPVViewModel : ObservableViewModel
    {
        [Reactive]
        public bool Result { get; set; }

        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List>> List { get; set; }

        #region Overrides handling

        /// <summary>
        /// Lists the articles given by the opener (Item2) or, without them, the articles of the supplier
        /// (Item1), or else every article.
        /// </summary>
        public Import_CPVViewModel(Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Article_List>> tuple) : base()
        {
            Result = false;
            // Gives List a value before loading; the task replaces it with a new instance.
            List = new BindingList<SelectableObject<Vue_Article_List>>();
            Task.Run(async () =>
            {
                // Only null falls back: an empty Item2 collection still yields an empty list, not
                // the supplier's articles.
                IEnumerable<Vue_Article_List> articles = tuple?.Item2;
                if (articles == null)
                {
                    // The null-conditional guards a null tuple, so tuple.Item1 is read only once
                    // Item1 is known to be non-null.
                    articles = tuple?.Item1 != null
                        ? await DataAccessService.Current.FournisseurDataStore.GetArticlesAsync(tuple.Item1)
                        : await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false);
                }
                // A null result from either store becomes an empty list, so List is never left
                // null.
                List = new BindingList<SelectableObject<Vue_Article_List>>((articles ?? new List<Vue_Article_List>()).Select(x => new SelectableObject<Vue_Article_List>(x)).ToList());
            }).Wait();
            // Runs after Wait returns, so List already holds its final instance.
            EndConstructor();
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion Overrides handling
    }
}
