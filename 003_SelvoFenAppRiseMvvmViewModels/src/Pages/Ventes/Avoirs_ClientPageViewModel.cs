/*
 * Backs the client credit-note (avoir) list page: it loads financial view rows from the data store
 * and trims their dates to whole days. Before add, duplicate, edit or the "Annuler 100%" action
 * opens an editor, it asks the data store whether invoicing is allowed; if not, it shows a warning
 * flyout and stops. Each editor is wrapped in a LazyViewModel, so the editor is only built when
 * the wrapper is resolved. The cancel action turns the single selected credit note into a new
 * client invoice with matching lines and navigates to that invoice. A credit note exported to Sage
 * is reported as having a blocking association before deletion.
 */
using System;
using System.Linq;
using System.Windows.Media;
using FontAwesome.WPF;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    /// <summary>
    /// Rows are identified by Identifiant, and that id is what the view-item lookup receives when a
    /// row is reloaded as a full entity.
    /// </summary>
    public class Avoirs_ClientPageViewModel : CrudPageViewModel<Vue_Avoir_Client_List>
    {      
        #region constructeur 

        public override Func<Vue_Avoir_Client_List, long> FuncToGetIdentifier() => x => x.Identifiant;

        public override Func<long, System.Threading.Tasks.Task<object>> AccesToGetViewItemFuncOfDatastore() => async x => 
            await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(id: x);

        /// <summary>
        /// Add, edit and delete each get their own security key, so the three actions can be
        /// granted separately.
        /// </summary>
        public override SecurityKeys? GetSecurityKey_Add() => SecurityKeys.User_Write_Vente_Avoir_CreerAvoir_BoutonValider;
        public override SecurityKeys? GetSecurityKey_Edit() => SecurityKeys.User_Write_Vente_Avoir_ModifierAvoir_BoutonValider;
        public override SecurityKeys? GetSecurityKey_Delete() => SecurityKeys.User_Write_Vente_Avoir_SupprimerAvoir_BoutonValider;

        /// <summary>
        /// The title and print report go to the base constructor, and EndConstructor runs only
        /// after the base part is built.
        /// </summary>
        public Avoirs_ClientPageViewModel()
        : base(resourceKeyTitle: ResourceKeys.Title_Vente_Avoir_Client, rapportImpression: Rapports.Avoir_Client)
        {
            EndConstructor();
        }
        #endregion
        #region virtual methods inherited
        /// <summary>
        /// Adds four legend entries, each a label with a background brush; no row-colouring rule is
        /// set here.
        /// </summary>
        public override async void SetLegende()
        {
            AddLegende("Payée", Brushes.LightBlue);
            AddLegende("Exortée Sage", Brushes.LightGreen);
            AddLegende("Echéance Proche", Brushes.Yellow);
            AddLegende("Délai Dépassé", Brushes.Tomato);
        }

        /// <summary>
        /// Select is deferred, so the dates are only trimmed when the caller enumerates the result.
        /// A time of 14:30 becomes midnight of the same day, and null dates stay null.
        /// </summary>
        protected override async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<Vue_Avoir_Client_List>> GetAllItemsAsync(System.Threading.CancellationToken cts)
        {
            var items = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemsFinanciersAsync();
            return items.Select(x =>
            {
                x.Date_Echeance = x.Date_Echeance?.Date;
                x.Date_Avoir = x.Date_Avoir?.Date;
                x.Date_Paiement = x.Date_Paiement?.Date;
                return x;
            });
        }

        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> AddAsync()
        {
            // When invoicing is blocked, returning null means no editor is opened. Duplicate, edit
            // and cancel begin with the same guard.
            if (!await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }

            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(null, true, null)));
        }

        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> DuplicateAsync(Vue_Avoir_Client_List item)
        {
            if (!await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }

            // These property names go to Cloner.Clone with the source entity, so the copy does not
            // take its number, payment, sent or Sage-export state from the original.
            System.Collections.Generic.List<string> proptoskip = new System.Collections.Generic.List<string>()
            {
                "Numero",
                "Paye",
                "Date_Paiement",
                "Envoye",
                "Exporte_Sage"
            };
            // A null row falls back to id 0.
            var vac = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(id: item?.Identifiant ?? 0);
            Avoir_Client itemDuplicate = Cloner.Clone(vac, proptoskip);
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(itemDuplicate, true, null)));
        }

        protected override async System.Threading.Tasks.Task<LazyViewModel<ObservableEditItemViewModel>> EditAsync(Vue_Avoir_Client_List item)
        {
            if (!await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return null;
            }
            var vac = await DataAccessService.Current.Avoir_ClientDataStore.GetViewItemAsync(id: item?.Identifiant ?? 0);
            // Unlike the duplicate path, editing hands over the loaded entity itself rather than a
            // clone.
            Avoir_Client itemUpdate = vac;
            return await System.Threading.Tasks.Task.FromResult(new LazyViewModel<ObservableEditItemViewModel>(() => new Avoir_ClientEditItemViewModel(itemUpdate, true, null)));
        }

        /// <summary>
        /// The row is dereferenced here, so unlike edit and duplicate this method needs a non-null
        /// item.
        /// </summary>
        protected override async System.Threading.Tasks.Task<bool?> DeleteAsync(Vue_Avoir_Client_List item)
        {
            var deleted = await DataAccessService.Current.Avoir_ClientDataStore.DeleteEntityAsync(item.Identifiant);
            return deleted;
        }

        /// <summary>
        /// Only an exported credit note adds an entry ("Paiement dans Sage", count 1); otherwise
        /// the dictionary comes back unchanged. Dictionary.Add throws if that key is already
        /// present.
        /// </summary>
        protected override async System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, int>> PossibiliteSuppressionAsync(System.Collections.Generic.Dictionary<string, int> listAssociations, Vue_Avoir_Client_List item)
        {
            if (item.Exporte_Sage)
                listAssociations.Add("Paiement dans Sage", 1);

            return listAssociations;
        }

        /// <summary>
        /// The async lambda runs as an Action&lt;object&gt;, which makes it async void, so this
        /// try/catch is where errors from AnnulerAsync are caught and shown in a message box.
        /// </summary>
        protected override System.Collections.Generic.List<System.Tuple<string, FontAwesomeIcon, Action<object>, bool?>> GetActionsSupplementairesMenuClicDroit()
        {
            return new System.Collections.Generic.List<System.Tuple<string, FontAwesomeIcon, Action<object>, bool?>>()
            {
                GenerateActionSupplementaire("Annuler 100%", FontAwesomeIcon.CircleOutlineNotch, async _ =>{
                    try
                    {
                        await AnnulerAsync();
                    }
                    catch (Exception ex)
                    {
                        MessageBoxService.Current.ShowMessageBoxInformation(ex.Message);
                    }
                }, true)
            };
        }

        /// <summary>
        /// Builds a new client invoice that mirrors one selected credit note. A null selection does
        /// nothing, and more than one selected item stops with a message, so the loop below runs at
        /// most once.
        /// </summary>
        protected async System.Threading.Tasks.Task AnnulerAsync()
        {
            if (!await DataAccessService.Current.Date_Blocage_Factures_AchatDataStore.GetAutorisationFacturationAsync())
            {
                FlyoutService.Current.ShowFlyout("Attention", "Facturation bloquée par la comptabilité, merci de réessayer plus tard.");
                return;
            }
            if (SelectedItems != null)
            {
                if (SelectedItems.Count() > 1)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de ne sélectionner qu'un avoir à annuler.");
                    return;
                }
                // IsLoading is reset once the invoice is built, and in any case on leaving,
                // even after an exception in the detail loop.
                IsLoading = true;
                try
                {
                foreach (var item in SelectedItems)
                {
                    //creation de la facture
                    //init new facture avec infos de l'avoir
                    Facture_ClientEditItemViewModel newfact = new Facture_ClientEditItemViewModel();
                    // Waiting for loading first means List_Client is filled before the client
                    // lookup; if the client is not in that list, Client is set to null.
                    await newfact.WaitUntilEndOfLoadingAsync();
                    newfact.Client.Value = newfact.List_Client.FirstOrDefault(x => x.Identifiant == ((Avoir_Client)item).Client);
                    newfact.Date_Facture.Value = DateTime.Today;
                    newfact.Commentaire.Value = "Annulation Avoir " + ((Avoir)item).Numero;

                    // Each detail line of the credit note becomes one invoice detail attached to
                    // newfact.
                    await (await DataAccessService.Current.Avoir_ClientDataStore.GetDetails_Avoir_ClientAsync((Avoir_Client)item)).ForEachAsync(async detail_avoir =>
                    {
                        Detail_Facture_ClientItemViewModel newdfcc = new Detail_Facture_ClientItemViewModel(null, null, newfact);
                        await newdfcc.WaitUntilEndOfLoadingAsync(false);
                        // A credit line linked to an invoice line reuses that line's order and
                        // order line; a line without that link only gets its article.
                        var detai_lfactassocie = await DataAccessService.Current.Detail_Facture_ClientDataStore.GetViewItemAsync(detail_avoir.Detail_Facture_Client);
                        if (detai_lfactassocie != null)
                        {
                            newdfcc.Commande_Client = newdfcc.List_Commande_Client.FirstOrDefault(x => x.Identifiant == ((Detail_Facture_Client)detai_lfactassocie)?.Commande_Client);
                            // The order's details must load before List_Detail_Commande_Client can
                            // be searched for the matching order line.
                            await newdfcc.LoadDetailsCommande_ClientAsync(newdfcc.Commande_Client);
                            newdfcc.Detail_Commande_Client = newdfcc.List_Detail_Commande_Client.Where(x => x.Identifiant == ((Detail_Facture_Client)detai_lfactassocie)?.Detail_Commande_Client).FirstOrDefault();
                        }
                        else
                        {
                            newdfcc.Article_Selected = newdfcc.List_Article.FirstOrDefault(arti => arti.Identifiant == detail_avoir.Article);
                        }

                        // The quantity is billed minus corrected when that difference is non-zero:
                        // 10 billed and 4 corrected give 6. When the difference is zero, for
                        // example with both null, the credit line's own Quantite is used.
                        newdfcc.Quantite = (detail_avoir.Quantite_Facture ?? 0) - (detail_avoir.Quantite_Corrige ?? 0) != 0 ? detail_avoir.Quantite_Facture - detail_avoir.Quantite_Corrige : detail_avoir.Quantite;
                        if ((detail_avoir.Quantite_Facture ?? 0) - (detail_avoir.Quantite_Corrige ?? 0) == 0 && newdfcc.Quantite != 0)
                        {
                            // Only in the fallback case is a unit price rebuilt from the line
                            // total, rounded to 3 places: 100 HT over 3 gives 33.333. A null
                            // quantity divides by 1; a zero quantity leaves the price unset.
                            newdfcc.Prix_Base = Math.Round((detail_avoir.Prix_Total_HT ?? 0) / (newdfcc.Quantite ?? 1), 3);
                            newdfcc.Prix_Unitaire = newdfcc.Prix_Base;
                        }
                        // Lines are added through TryToAdd on the invoice's detail collection.
                        newfact.Detail_Facture_Clients.TryToAdd(newdfcc);
                    });
                    // Totals are recalculated only after every line has been added, so they cover
                    // the whole set.
                    await newfact.RecalculateFacture_Client_Total();

                    IsLoading = false;
                    // The finished invoice is handed to its editor by navigation.
                    await new LazyViewModel<Facture_ClientEditItemViewModel>(() => newfact).AutoNavigateAsync();
                }
                }
                finally
                {
                    IsLoading = false;
                }
            }
        }
        #endregion
    }
}
