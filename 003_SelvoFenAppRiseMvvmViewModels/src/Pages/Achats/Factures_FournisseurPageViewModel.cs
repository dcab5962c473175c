/*
 * Builds the supplier invoice page on a generic CRUD page base, supplying the row key, the data
 * store lookups, the security keys and a colour legend, and adds a right-click action that drafts
 * a credit note cancelling one invoice. Rows come from the invoice data store, without transport
 * invoices and with their dates cut to the day. Add, duplicate and edit each wrap an invoice edit
 * view model in a LazyViewModel factory, so the model is built only when the factory runs. The
 * cancel action loads the invoice's detail lines, makes one credit note content per line, sets all
 * their corrected quantities to zero and then opens the new credit note.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Factures_FournisseurPageViewModel : CrudPageViewModel<Vue_Facture_Fournisseur_List>
    {
        /// <summary>
        /// The selector maps each row to its long Identifiant, the same id the data store lookups
        /// below take.
        /// </summary>
        public override Func<Vue_Facture_Fournisseur_List, long> FuncToGetIdentifier()
        {
            return x => x.Identifiant;
        }
        /// <summary>
        /// The returned delegate fetches one view item by id from the invoice data store and hands
        /// it back typed as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore()
        {
            return async x => await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(x);
        }

        public Factures_FournisseurPageViewModel() : base(ResourceKeys.Facture) { EndConstructor(); }

        /// <summary>
        /// The three overrides give the Create, Update and Delete permission keys for supplier
        /// invoices, in that order.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add()
        {
            return SecurityKeys.Facture_Fournisseur_Create;
        }
        public override SecurityKeys? GetSecurityKey_Edit()
        {
            return SecurityKeys.Facture_Fournisseur_Update;
        }
        public override SecurityKeys? GetSecurityKey_Delete()
        {
            return SecurityKeys.Facture_Fournisseur_Delete;
        }

        /// <summary>
        /// Adds five label and brush pairs to the legend; nothing is awaited, so the method runs to
        /// its end at once.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Payée", Brushes.LightBlue);
            AddLegende("Exortée Sage", Brushes.LightGreen);
            AddLegende("En attente Validation", Brushes.DarkGray);
            AddLegende("Echéance Proche", Brushes.Yellow);
            AddLegende("Délai Dépassé", Brushes.Tomato);
        }
        protected override async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {

            // Select is lazy, so the date trimming changes the store's objects only when the
            // result is enumerated; .Date sets the time to midnight (14:35 becomes 00:00 on the
            // same day), and null due or payment dates stay null.
            return (await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemsAsync())
                .Where(x => x.IsFactureTransport == false)
                .Select(x =>
                {
                    x.Date_Echeance = x.Date_Echeance?.Date;
                    x.Date_Facture = x.Date_Facture.Date;
                    x.Date_Paiement = x.Date_Paiement?.Date;
                    return x;
                });

        }


        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> AddAsync()
        {
            // A null argument gives the edit view model no existing invoice to start from.
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_FournisseurEditItemViewModel(null)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> DuplicateAsync(Vue_Facture_Fournisseur_List item)
        {
            // A null item falls back to id 0; the edit model gets the object returned by
            // Cloner.Clone, not the fetched item itself.
            var itemselected = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Cloner.Clone(itemselected);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_FournisseurEditItemViewModel(itemDuplicate)));
        }

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>?> EditAsync(Vue_Facture_Fournisseur_List item)
        {
            var itemselected = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Unlike DuplicateAsync, the fetched item goes to the edit model uncloned.
            var itemUpdate = itemselected;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Facture_FournisseurEditItemViewModel(itemUpdate)));
        }

        protected override async Task<bool?> DeleteAsync(Vue_Facture_Fournisseur_List item)
        {
            var test = await DataAccessService.Current.Facture_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
            return test;
        }

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Facture_Fournisseur_List item)
        {
            // Dictionary.Add throws if the incoming dictionary already holds either key; the
            // credit note entry is always added, with 0 when the store returns null.
            if (item.Exporte_Sage == true) { listAssociations.Add("Paiement dans Sage", 1); }
            var list_avcc = await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync(item);
            listAssociations.Add("Avoir Fournisseur Contenu(s)", list_avcc != null ? list_avcc.Count() : 0);

            return listAssociations;

        }

        /// <summary>
        /// Holds one menu entry; its handler ignores its argument and works on SelectedItems.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>
            {
                GenerateActionSupplementaire("Annuler 100%", FontAwesomeIcon.CircleOutlineNotch,
                    async x => await AnnulerAsync(), true)
            };
        }

        protected async Task AnnulerAsync()
        {
            // Does nothing when SelectedItems is null, and shows a message when more than one
            // invoice is selected; otherwise the loop below runs once for a single item, or not at
            // all for none.
            if (SelectedItems != null)
                if (SelectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'une facture à annuler.");
                }
                else
                {
                    IsLoading = true;
                    foreach (var item in SelectedItems)
                    {
                        // création de l'avoir fournisseur associé :
                        var newavc = new Avoir_FournisseurEditItemViewModel();
                        // Loading must finish before List_Fournisseur is searched; if no supplier
                        // matches, FirstOrDefault sets the value to null.
                        await newavc.WaitUntilEndOfLoadingAsync();
                        newavc.Fournisseur.Value = newavc.List_Fournisseur.FirstOrDefault(x => x.Identifiant == item.Fournisseur);
                        newavc.Date_Avoir.Value = DateTime.Today;
                        newavc.Commentaire.Value = "Annulation Facture " + item.Numero + " pour refacturation";

                        // création des avoirs contenus
                        var list_factcontenu = await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Facture_FournisseurAsync(item);
                        await list_factcontenu.ForEachAsync(async detail_fact =>
                        {
                            var newavcc = new Avoir_Contenu_FournisseurItemViewModel();
                            await newavcc.WaitUntilEndOfLoadingAsync();
                            // The invoice is looked up first, and its details are loaded from it,
                            // so the matching detail line can then be picked by Identifiant.
                            newavcc.Facture_Fournisseur = newavcc.List_Facture_Fournisseur.FirstOrDefault(x => x.Identifiant == detail_fact.Facture_Fournisseur);
                            await newavcc.LoadDetails_FactureAsync(newavcc.Facture_Fournisseur);
                            newavcc.Detail_Facture_Fournisseur = newavcc.List_Detail_Facture_Fournisseur.Where(x => x.Identifiant == detail_fact.Identifiant).FirstOrDefault();

                            // Polls every 20 ms until Quantite_Corrige is non-zero, giving up
                            // after 10000 ms (500 checks); the content is added whether or not the
                            // wait succeeded.
                            int timespent = 0;
                            while (newavcc.Quantite_Corrige.GetValueOrDefault() == 0
                                    && timespent < 10000)
                            {
                                await Task.Delay(20);
                                timespent += 20;
                            }
                            newavc.Avoir_Contenu_Fournisseurs.TryToAdd(newavcc);
                        });


                        // on met les qtés à zéro
                        foreach (var item2 in newavc.Avoir_Contenu_Fournisseurs)
                        {
                            // Runs only after every content has been added, so each line of the
                            // drafted credit note starts at zero quantity.
                            item2.Quantite_Corrige = 0;
                        }

                        // The flag is cleared before navigating; the later reset also covers the
                        // case where the loop never ran.
                        IsLoading = false;
                        await new LazyViewModel<Avoir_FournisseurEditItemViewModel>(() => newavc)
                        .AutoNavigateAsync();

                    }
                    IsLoading = false;



                }

        }

    }
}
