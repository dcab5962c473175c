/*
 * Lists supplier invoices flagged as transport invoices and lets the user add, duplicate, edit,
 * delete or fully cancel them through the shared CRUD page base. Rows come from the
 * supplier-invoice data store, filtered to transport invoices and with their dates cut to
 * midnight. Edit and duplicate fetch a row again by identifier before building a
 * Facture_Fournisseur_TransportEditItemViewModel. Before deletion, PossibiliteSuppressionAsync
 * reports links that block it. The right-click cancel action builds a supplier credit note from
 * the one selected invoice's transport detail lines and navigates to that credit note's editor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FontAwesome.WPF;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using System.Windows.Media;
using System.Threading;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats
{
    public class Factures_Fournisseur_TransportPageViewModel : CrudPageViewModel<Vue_Facture_Fournisseur_List>
    {
        #region Methodes Surchargés/Implementés


        public override Func<Vue_Facture_Fournisseur_List, long> FuncToGetIdentifier() => x => x.Identifiant;


        public override Func<long, Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(x);

        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.Facture_F2_Add;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.Facture_F2_Edit;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.Facture_F2_Delete;
        #endregion

        #region Constructeurs

        public Factures_Fournisseur_TransportPageViewModel() : base(ResourceKeys.FacturesFournisseurTransport_MVVM)
        {
            EndConstructor();
        }
        #endregion

        #region Implementation Abstract Class CrudPageBaseViewModel

        #region Legendes

        /// <summary>
        /// Registers five colour legends for the list, each pairing a row-state label with a brush.
        /// </summary>
        public async override void SetLegende()
        {
            AddLegende("Payée", Brushes.LightBlue);
            AddLegende("Exortée Sage", Brushes.LightGreen);
            AddLegende("En attente Validation", Brushes.DarkGray);
            AddLegende("Echéance Proche", Brushes.Yellow);
            AddLegende("Délai Dépassé", Brushes.Tomato);
        }
        #endregion

        /// <summary>
        /// Keeps only rows with IsFactureTransport set and removes the time of day from each date,
        /// so 14:35 on an invoice date becomes 00:00 on the same day, while null due and payment
        /// dates stay null. Select is deferred, so the rows are changed only when the caller
        /// enumerates the result.
        /// </summary>
        protected override async Task<IEnumerable<Vue_Facture_Fournisseur_List>> GetAllItemsAsync(CancellationToken cts)
        {

            return (await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemsAsync())
                .Where(x => x.IsFactureTransport)
                .Select(x =>
                {
                    x.Date_Echeance = x.Date_Echeance?.Date;
                    x.Date_Facture = x.Date_Facture.Date;
                    x.Date_Paiement = x.Date_Paiement?.Date;

                    return x;
                });
        }


        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync() =>
            await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(()=> new Facture_Fournisseur_TransportEditItemViewModel()));

        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Facture_Fournisseur_List item)
        {
            // These property names are handed to Cloner.Clone as the ones to skip: number, paid
            // flag, payment date, sent flag and Sage export flag.
            List<string> proptoskip = new List<string> { "Numero", "Paye", "Date_Paiement", "Envoye", "Exporte_Sage" };
            // A null item falls back to identifier 0 for the store lookup.
            Vue_Facture_Fournisseur_List newcurrentitemVue = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            Facture_Fournisseur itemDuplicate = Cloner.Clone(newcurrentitemVue, proptoskip);
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Facture_Fournisseur_TransportEditItemViewModel(itemDuplicate)
            ));
        }
        protected override async Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Facture_Fournisseur_List item)
        {
            Vue_Facture_Fournisseur_List newcurrentitemVue = await DataAccessService.Current.Facture_FournisseurDataStore.GetViewItemAsync(item?.Identifiant ?? 0);
            // Edit does not clone: the fetched row itself is handed to the editor as a
            // Facture_Fournisseur.
            Facture_Fournisseur itemUpdate = newcurrentitemVue;
            return await Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() =>
                new Facture_Fournisseur_TransportEditItemViewModel(itemUpdate)
            ));
        }

        /// <summary>
        /// Returns the store's boolean delete result directly.
        /// </summary>
        protected override async Task<bool?> DeleteAsync(Vue_Facture_Fournisseur_List item)
        {bool newbool = await DataAccessService.Current.Facture_FournisseurDataStore.DeleteEntityAsync(item.Identifiant);
            return newbool;
        }


        #endregion

        #region Implementation Virtual Class CrudPageBaseViewModel
        #region Suppression
        /// <summary>
        /// Adds one entry per kind of link that blocks deletion, keyed by a label and holding a
        /// count. An invoice exported to Sage counts as 1 payment, and credit-note contents are
        /// counted from the store, with a null result counted as 0. Neither key may already be in
        /// listAssociations, since Dictionary.Add throws on a duplicate key.
        /// </summary>
        protected override async Task<Dictionary<string, int>> PossibiliteSuppressionAsync(Dictionary<string, int> listAssociations, Vue_Facture_Fournisseur_List item)
        {
            if (item.Exporte_Sage) listAssociations.Add("Paiement dans Sage", 1);
            listAssociations.Add("Avoir Fournisseur Contenu(s)", (await DataAccessService.Current.Facture_FournisseurDataStore.GetDetails_Avoir_FournisseurAsync((Facture_Fournisseur)item))?.Count() ?? 0);

            return listAssociations;
        }
        #endregion

        /// <summary>
        /// Adds a single right-click entry, 'Annuler 100%'; its action ignores the argument it
        /// receives and runs AnnulerAsync on the current selection.
        /// </summary>
        protected override List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>> newlist = new List<Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire("Annuler 100%", FontAwesomeIcon.CircleOutlineNotch, async x => await AnnulerAsync(), true),
            };

            return newlist;
        }

        /// <summary>
        /// Cancels the selected invoice by building a supplier credit note with one content line
        /// for each transport detail line, then opening that note in its editor. A null selection
        /// does nothing, and more than one selected item shows a message and stops. With nothing
        /// selected, the loop does not run and the finally block clears IsLoading.
        /// </summary>
        protected async Task AnnulerAsync()
        {
            if (SelectedItems != null)
            {


                if (SelectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'une facture à annuler.", true);
                    return;
                }

                IsLoading = true;

                try
                {
                foreach (Vue_Facture_Fournisseur_List item in SelectedItems)
                {
                    var newavc = new Avoir_FournisseurEditItemViewModel();
                    await newavc.WaitUntilEndOfLoadingAsync(true);

                    // FirstOrDefault leaves the supplier null when no entry in List_Fournisseur
                    // has the invoice's supplier identifier.
                    newavc.Fournisseur.Value = newavc.List_Fournisseur.FirstOrDefault(x => x.Identifiant == item.Fournisseur);
                    newavc.Date_Avoir.Value = DateTime.Today;
                    newavc.Commentaire.Value = $"Annulation Facture {item.Numero} pour refacturation";

                    // The invoice's transport detail lines determine which content lines are added
                    // below.
                    var factdet = await DataAccessService.Current.Facture_FournisseurDataStore.GetDetail_Facture_Fournisseur_TransportsAsync(item);

                    await factdet.ForEachAsync(async detail_fact =>
                    {
                        var newavcc = new Avoir_Contenu_FournisseurItemViewModel();
                        // This waits for the new line to finish loading its lists.
                        await newavcc.WaitUntilEndOfLoadingAsync(true);

                        // Each line first points at the detail's invoice, then loads that
                        // invoice's details, so List_Detail_Facture_Fournisseur_Transport can be
                        // searched for the detail with the same identifier.
                        newavcc.Facture_Fournisseur = newavcc.List_Facture_Fournisseur.FirstOrDefault(x => x.Identifiant == detail_fact.Facture_Fournisseur);

                        await newavcc.LoadDetails_FactureAsync(newavcc.Facture_Fournisseur);

                        newavcc.Detail_Facture_Fournisseur_Transport = newavcc.List_Detail_Facture_Fournisseur_Transport.Where(x => x.Identifiant == detail_fact.Identifiant).FirstOrDefault();

                        // Polls every 20 ms until Quantite_Corrige holds a non-zero value or 10
                        // 000 ms have passed, so at most 500 rounds; the line is added in either
                        // case.
                        int timespent = 0;

                        while (newavcc.Quantite_Corrige.GetValueOrDefault() == 0 && timespent < 10000)
                        {
                            await Task.Delay(20);
                            timespent += 20;
                        }

                        newavc.Avoir_Contenu_Fournisseurs.TryToAdd(newavcc);
                    });


                    // Once all lines have been added, every content line's Quantite_Corrige is set
                    // back to 0.
                    foreach (var avc in newavc.Avoir_Contenu_Fournisseurs)
                    {
                        avc.Quantite_Corrige = 0;
                    }

                    // Loading is switched off here before navigating; the early return above exits
                    // before it was turned on.
                    IsLoading = false;

                    // Wraps the already-built editor in a LazyViewModel whose factory returns that
                    // same instance, then navigates to it.
                    await new LazyViewModel<Avoir_FournisseurEditItemViewModel>(() => newavc).AutoNavigateAsync();
                }
                }
                finally
                {
                    // Runs whether the loop finishes or throws, so IsLoading is cleared on every
                    // path that got past the selection checks.
                    IsLoading = false;
                }
            }
        }
        #endregion

    }
}
