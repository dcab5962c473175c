/*
 * Loads the article rows once, optionally keeping only validated ones, and lets the user tick them
 * one by one, all at once, by the lines of the current contract or by the lines of another
 * contract. Every selection helper works on the rows the view passes in and only ever sets
 * Selected to true, so the helpers add to the current ticks rather than replacing them. The
 * coefficient starts null and the price column flags start false.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks the articles and the price settings used to generate the tariff of a sales contract:
    /// the articles (only valid ones with onlyValidated), each one selectable, the coefficient and
    /// the price columns (complete, departure, franco 1 to 21 pallets). TarifGenerator builds the
    /// contract lines from it once Result is true.
    /// </summary>
    public class Import_Contrat_VenteWindowViewModel : ObservableWindowViewModel
    {
        /// <summary>
        /// The contract being edited; only SelectThisContractButtonDown reads it, and a null
        /// contract there means no row gets selected.
        /// </summary>
        private readonly Contrat_VenteEditItemViewModel contrat;
        /// <summary>
        /// Read only when the articles load, to drop those that are not validated.
        /// </summary>
        private readonly bool onlyValidated;

        #region Properties

        [Reactive]
        public BindingList<SelectableObject<Vue_Article_List_Light>> List { get; set; }

        /// <summary>
        /// Null until the user types a value, so "no coefficient" can be told apart from zero.
        /// </summary>
        [Reactive]
        public double? Coefficient { get; set; }

        [Reactive]
        public bool Complet { get; set; }

        [Reactive]
        public bool Depart { get; set; }

        [Reactive]
        public bool Franco1 { get; set; }

        [Reactive]
        public bool Franco2 { get; set; }

        [Reactive]
        public bool Franco5 { get; set; }

        [Reactive]
        public bool Franco8 { get; set; }

        [Reactive]
        public bool Franco10 { get; set; }

        [Reactive]
        public bool Franco13 { get; set; }

        [Reactive]
        public bool Franco15 { get; set; }

        [Reactive]
        public bool Franco21 { get; set; }

        #endregion Properties

        #region Constructors

        public Import_Contrat_VenteWindowViewModel(Contrat_VenteEditItemViewModel contrat_Vente, bool onlyValidated) : base("Génération du tarif")
        {
            contrat = contrat_Vente;
            this.onlyValidated = onlyValidated;
            List = new BindingList<SelectableObject<Vue_Article_List_Light>>();
            Coefficient = null;

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                // A null store result becomes an empty sequence, so the filter and Select below
                // always have something to run on.
                var articles = (await DataAccessService.Current.ArticleDataStore.GetLightItemsAsync()) ?? new List<Vue_Article_List_Light>();
                if (onlyValidated)
                {
                    // Keeps only rows whose Valide equals true; any other value drops the row.
                    articles = articles.Where(x => x.Valide == true);
                }
                // The new BindingList replaces the empty one from the constructor, with every row
                // unselected by its wrapper.
                List = new BindingList<SelectableObject<Vue_Article_List_Light>>(articles.Select(x => new SelectableObject<Vue_Article_List_Light>(x)).ToList());
            });
        }

        #endregion Override Methods

        #region Selection

        public async Task SelectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            // Delay(0) returns a task that is already complete, so the selection runs at once on
            // the caller's thread.
            await Task.Delay(0);
            // Works on the list passed by the view, that is, the rows it shows, not necessarily
            // the whole List property.
            SelectAll(list);
        }

        public async Task UnselectAllAsync(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            UnselectAll(list);
        }

        /// <summary>
        /// Selects, among the rows shown, the articles already on the lines of this contract.
        /// </summary>
        public async Task SelectThisContractButtonDown(object sender, IEnumerable<ISelectableObject> list)
        {
            await Task.Delay(0);
            // Any null on the path to the contract lines gives an empty code list, and null codes
            // are dropped, so a contract with no lines selects nothing.
            var codes = contrat?.Details_Version1?.Value?.Select(x => x?.Code_Article).Where(x => x != null).ToList() ?? new List<string>();
            // Rows are matched by article code here, whereas the other-contract path matches by
            // article identifier.
            SelectArticles(list, x => codes.Contains(x.Item?.Code_Article));
        }

        /// <summary>
        /// Asks for another sales contract and selects, among the rows shown, the articles of the
        /// last version of its lines.
        /// </summary>
        public async Task SelectOtherContractButtonDown(object sender, IEnumerable<ISelectableObject> list)
        {
            // Nothing changes unless the chooser comes back with Result true.
            var choix = Window_Displayer_Service.Current.Get<Choix_Contrats_VenteViewModel>(Window_Displayer_Service_Keys.Choix_Contrats_Vente, null);
            if (choix?.Result != true)
            {
                return;
            }

            // Only the first selected contract in the chooser is used, even if several are ticked.
            var autreContrat = choix.List.FirstOrDefault(c => c.Selected)?.Item;
            if (autreContrat == null)
            {
                return;
            }

            // Only the details of the other contract's last version are read, not those of earlier
            // versions.
            var details = await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteOfLastVersionAsync(autreContrat.Identifiant);
            // A null detail list gives an empty article list, so no row is selected; rows are
            // compared on Identifiant.
            var articles = details?.Select(d => d.Article).ToList() ?? new List<long?>();
            SelectArticles(list, x => articles.Contains(x.Item?.Identifiant));
        }

        private void SelectArticles(IEnumerable<ISelectableObject> list, System.Func<SelectableObject<Vue_Article_List_Light>, bool> predicate)
        {
            // A null list or rows of another item type are skipped, so the helper does nothing
            // rather than throw.
            foreach (var item in list?.OfType<SelectableObject<Vue_Article_List_Light>>() ?? Enumerable.Empty<SelectableObject<Vue_Article_List_Light>>())
            {
                if (predicate(item))
                {
                    // Rows that fail the predicate keep whatever state they had, so a selection
                    // made earlier stays.
                    item.Selected = true;
                }
            }
        }

        #endregion Selection
    }
}
