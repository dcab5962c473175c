/*
 * Shows supplier credit notes (Vue_Avoir_Fournisseur_List rows) in a CRUD page and connects each
 * base-page hook to the credit-note data store: rows are loaded with their dates cut to the day,
 * single items are fetched by Identifiant, and add, duplicate and edit each return a lazily built
 * Avoir_FournisseurEditItemViewModel. Add, edit and delete are each gated by their own security
 * key. A right-click action, "Annuler 100%", cancels one selected credit note. It checks that
 * invoicing is allowed, then builds a new supplier invoice (transport or goods) whose lines mirror
 * the credit note's details. After recalculating the totals it navigates to that invoice for
 * review.
 */
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    #region ViewModel

    public class Avoirs_FournisseurPageViewModel : CrudPageViewModel<Vue_Avoir_Fournisseur_List>
    {
        #region Methodes

        /// <summary>
        /// The base page maps each grid row to the long id it passes to the data-store lookups
        /// below.
        /// </summary>
        public override Func<Vue_Avoir_Fournisseur_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        /// <summary>
        /// Receives a row id and returns the full credit-note view item as object.
        /// </summary>
        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Avoir_FournisseurDataStore.GetViewItemAsync(x);

        /// <summary>
        /// Editing uses the ReadWrite key, while adding and deleting each have their own key.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Avoir_Fournisseur_Add;

        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Avoir_Fournisseur_ReadWrite;

        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Avoir_Fournisseur_Delete;

        #endregion Methods

        #region Constructeur

        /// <summary>
        /// Passes this page's resource key and its report type to the base, then runs
        /// EndConstructor once base setup is done.
        /// </summary>
        public Avoirs_FournisseurPageViewModel() : base(ResourceKeys.Avoir_Fournisseur_ViewModel, Rapports.Avoir_Fournisseur)
        {
            EndConstructor();
        }

        #endregion

        /// <summary>
        /// Registers four label/colour pairs for the grid legend; nothing is awaited here.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Payée", System.Windows.Media.Brushes.LightBlue);
            AddLegende("Exortée Sage", System.Windows.Media.Brushes.LightGreen);
            AddLegende("Echéance Proche", System.Windows.Media.Brushes.Yellow);
            AddLegende("Délai Dépassé", System.Windows.Media.Brushes.Tomato);
        }

        /// <summary>
        /// Select is lazy, so the truncation runs each time the result is enumerated; a null date
        /// stays null, and a time such as 14:30 becomes midnight of the same day.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Avoir_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts) =>
            (await DataAccessService.Current.Avoir_FournisseurDataStore.GetViewItemsAsync()).Select(x => {
                x.Date_Echeance = x.Date_Echeance?.Date;
                x.Date_Avoir = x.Date_Avoir?.Date;
                x.Date_Paiement = x.Date_Paiement?.Date;
                return x;
            });

        /// <summary>
        /// The edit view model for a new, empty credit note is created only when the lazy wrapper
        /// is first used.
        /// </summary>
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() => await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_FournisseurEditItemViewModel(), false));
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Avoir_Fournisseur_List item)
        {
            // These properties are not copied, so the duplicate gets no number, payment, sent or
            // Sage-export state from the source.
            var proptoskip = new List<string>() { nameof(Avoir.Numero), nameof(Avoir.Paye), nameof(Avoir.Date_Paiement), nameof(Avoir.Envoye), nameof(Avoir.Exporte_Sage) };
            // A null row falls back to id 0.
            var itembase = await DataAccessService.Current.Avoir_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            var itemDuplicate = Cloner.Clone(itembase, proptoskip);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_FournisseurEditItemViewModel(itemDuplicate), false));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Avoir_Fournisseur_List item)
        {
            var itembase = await DataAccessService.Current.Avoir_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Editing works on the fetched instance itself; unlike duplication, no clone is made.
            var itemUpdate = itembase;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_FournisseurEditItemViewModel(itemUpdate), false));
        }

        /// <summary>
        /// Unlike edit and duplicate, item is dereferenced directly here, so it must not be null.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Avoir_Fournisseur_List item) => await DataAccessService.Current.Avoir_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);

        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Avoir_Fournisseur_List item)
        {
            // Dictionary.Add throws if the caller's dictionary already holds this key; otherwise
            // the dictionary is returned with one extra entry of count 1.
            if (item.Exporte_Sage) { listAssociations.Add("Paiement dans Sage", 1); }
            return listAssociations;
        }

        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            var list = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>();
            // The handler ignores its argument and works on SelectedItems.
            list.Add(GenerateActionSupplementaire("Annuler 100%", FontAwesomeIcon.CircleOutlineNotch, async x => { await AnnulerAsync(); }, true));

            return list;
        }

        protected async Task AnnulerAsync()
        {

            // Nothing is built while accounting has blocked purchase invoicing; a flyout explains
            // why.
            var autorisationfacturation = await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync();

            if (!autorisationfacturation)
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return;
            }
            // A null selection does nothing; with an empty selection the loop below never runs and
            // only IsLoading toggles.
            if (SelectedItems != null)
            {
                // Only one credit note may be cancelled at a time.
                if (SelectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un avoir à annuler.", true);
                    return;
                }
                else
                {
                    IsLoading = true;
                    foreach (var item in SelectedItems)
                    {
                        // If any detail points at a transport-invoice line, a transport invoice is
                        // built; otherwise a goods invoice is built.
                        var listdetails = await DataAccessService.Current.Avoir_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync(item);
                        if (listdetails.Any(x => x.Detail_Facture_Fournisseur_Transport.HasValue))
                        {
                            // One invoice cannot reverse lines from both invoice kinds, so a mixed
                            // credit note is refused and the loading flag is cleared.
                            if (listdetails.Any(x => x.Detail_Facture_Fournisseur.HasValue))
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation("Impossible d'annuler un avoir pourtant sur 2 factures Marchandise et Transport, opération manuelle nécessaire (2 factures distinct pour annuler l'avoir)", true);
                                IsLoading = false;
                                return;
                            }

                            var newfact = new Facture_Fournisseur_TransportEditItemViewModel();
                            // Loading must finish first so List_Fournisseur is filled before the
                            // supplier is looked up by id; no match leaves the supplier null.
                            await newfact.WaitUntilEndOfLoadingAsync();
                            newfact.Fournisseur.Value = newfact.List_Fournisseur.FirstOrDefault(x => x.Identifiant == item.Fournisseur);
                            newfact.Date_Facture.Value = DateTime.Today;
                            newfact.Commentaire.Value = "Annulation Avoir " + item.Numero;
                            // The details are fetched again here and handled one after another,
                            // each as a new line of newfact.
                            await (await DataAccessService.Current.Avoir_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync(item)).ForEachAsync(async detail_avoir =>
                            {
                                var newdfcc = new Detail_Facture_Fournisseur_TransportItemViewModel(null, null, newfact);
                                // The line is parented to newfact and must finish loading before
                                // its lists are searched.
                                await newdfcc.WaitUntilEndOfLoadingAsync(false);
                                // When the original transport line exists, its transport order is
                                // selected and its values loaded; otherwise only the article is
                                // matched by id.
                                var detai_lfactassocie = await DataAccessService.Current.Detail_Facture_Fournisseur_TransportDataStore.GetViewItemAsync(detail_avoir.Detail_Facture_Fournisseur_Transport);
                                if (detai_lfactassocie is not null)
                                {
                                    newdfcc.Ordre_Transport = newdfcc.List_Ordre_Transport.FirstOrDefault(x => x.Identifiant == detai_lfactassocie?.Ordre_Transport);
                                    await newdfcc.LoadValuesOfOrdre_TransportAsync();
                                }
                                else
                                {
                                    newdfcc.Article_Selected = newdfcc.List_Article.FirstOrDefault(arti => arti.Identifiant == detail_avoir.Article);
                                }
                                // Uses invoiced minus corrected quantity when that differs from
                                // zero: 10 invoiced and 7 corrected gives 3, while 5 and 5 falls
                                // back to Quantite.
                                newdfcc.Quantite = detail_avoir.Quantite_Facture - detail_avoir.Quantite_Corrige != 0 ? detail_avoir.Quantite_Facture - detail_avoir.Quantite_Corrige : detail_avoir.Quantite;
                                // Total excluding tax divided by quantity, to three decimals: 100
                                // over 3 gives 33.333; a null total counts as 0 and a null
                                // quantity as 1.
                                newdfcc.Prix_Base = Math.Round((detail_avoir.Prix_Total_HT ?? 0) / (newdfcc.Quantite ?? 1), 3);
                                // The unit price equals the base price, so no discount is applied
                                // to the cancelling line.
                                newdfcc.Prix_Unitaire = newdfcc.Prix_Base;
                                newfact.Detail_Facture_Fournisseurs.TryToAdd(newdfcc);
                            });
                            // Totals are recomputed only after every line is added, and loading is
                            // cleared before navigating so the invoice opens ready for review.
                            await newfact.RecalculateFacture_Transporteur_Total();
                            IsLoading = false;
                            await new LazyViewModel<Facture_Fournisseur_TransportEditItemViewModel>(() => newfact).AutoNavigateAsync();
                        }
                        else
                        {
                            // Goods branch: same steps as the transport branch, using
                            // supplier-invoice types.
                            var newfact = new Facture_FournisseurEditItemViewModel();
                            await newfact.WaitUntilEndOfLoadingAsync();
                            newfact.Fournisseur.Value = newfact.List_Fournisseur.FirstOrDefault(x => x.Identifiant == item.Fournisseur);
                            newfact.Date_Facture.Value = DateTime.Today;
                            newfact.Commentaire.Value = "Annulation Avoir " + item.Numero;
                            await (await DataAccessService.Current.Avoir_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync(item)).ForEachAsync(async detail_avoir =>
                            {
                                var newdfcc = new Detail_Facture_FournisseurItemViewModel(null, null, newfact);
                                await newdfcc.WaitUntilEndOfLoadingAsync(false);
                                // Looks up the goods-invoice line the credit-note detail came
                                // from, if there is one.
                                var d = await DataAccessService.Current.Detail_Facture_FournisseurDataStore.GetViewItemAsync(detail_avoir.Detail_Facture_Fournisseur);
                                var detai_lfactassocie = d;
                                if (detai_lfactassocie is not null)
                                {
                                    newdfcc.Commande_Fournisseur = newdfcc.List_Commande_Fournisseur.FirstOrDefault(x => x.Identifiant == detai_lfactassocie?.Commande_Fournisseur);
                                    // This load has to come first because the next line searches
                                    // List_Detail_Commande_Fournisseur for the original order
                                    // line.
                                    await newdfcc.LoadDetailsCommande_FournisseurAsync(newdfcc.Commande_Fournisseur);
                                    newdfcc.Detail_Commande_Fournisseur = newdfcc.List_Detail_Commande_Fournisseur.Where(x => x.Identifiant == detai_lfactassocie?.Detail_Commande_Fournisseur).FirstOrDefault();
                                }
                                else
                                {
                                    newdfcc.Article_Selected = newdfcc.List_Article.FirstOrDefault(arti => arti.Identifiant == detail_avoir.Article);
                                }
                                // Same quantity rule as the transport branch: the
                                // invoiced-minus-corrected difference, or Quantite when it is
                                // zero.
                                newdfcc.Quantite = detail_avoir.Quantite_Facture - detail_avoir.Quantite_Corrige != 0 ? detail_avoir.Quantite_Facture - detail_avoir.Quantite_Corrige : detail_avoir.Quantite;
                                newdfcc.Prix_Base = Math.Round((detail_avoir.Prix_Total_HT ?? 0) / (newdfcc.Quantite ?? 1), 3);
                                newdfcc.Prix_Unitaire = newdfcc.Prix_Base;
                                newfact.Detail_Facture_Fournisseurs.TryToAdd(newdfcc);
                            });
                            // Totals are recalculated once all goods lines are in place.
                            await newfact.RecalculateFacture_Fournisseur_Total();
                            IsLoading = false;
                            await new LazyViewModel<Facture_FournisseurEditItemViewModel>(() => newfact).AutoNavigateAsync();
                        }
                    }
                    // Clears the flag after either branch, and also when the selection was empty.
                    IsLoading = false;
                }
            }
        }
        #endregion
    }
}
