/*
 * Builds the list of articles offered for selection when the view model is created. The
 * constructor picks one of two data store queries from the echantillon flag, keeps only rows
 * marked valid, and wraps each in a SelectableObject for binding. It blocks until the load is
 * done, so List is final before EndConstructor runs. Result starts false and is left for the
 * caller to set.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_Commande_Client_GratuiteViewModel : ObservableViewModel, IDisposable
    {
        #region Properties

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public BindingList<SelectableObject<Vue_Article_List_Light>> List { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists the valid articles; with echantillon true, only the articles that are not goods
        /// (samples and the like).
        /// </summary>
        public Import_Commande_Client_GratuiteViewModel(bool? echantillon) : base()
        {
            Result = false;
            List = new BindingList<SelectableObject<Vue_Article_List_Light>>();
            // Runs the async load on a thread-pool thread and waits for it. A failed query
            // surfaces here as an AggregateException from Wait.
            Task.Run(async () =>
            {
                // Only a value of exactly true selects the non-goods query; false and null both
                // use the full light list.
                var articles = echantillon == true
                    ? await DataAccessService.Current.ArticleDataStore.GetArticlesNonMarchandiseAsync()
                    : await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync();
                // A null result becomes an empty list. For example, 5 articles with 2 not valid
                // give 3 entries. The property is replaced, not filled in place.
                List = new BindingList<SelectableObject<Vue_Article_List_Light>>((articles ?? new List<Vue_Article_List_Light>()).Where(x => x.Valide == true).Select(x => new SelectableObject<Vue_Article_List_Light>(x)).ToList());
            }).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}
