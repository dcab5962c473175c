/*
 * Adds the sale-contract checks on the Dep_Client_Force, Depot and Client fields, plus the work
 * done after a save and when a detail line is saved. After a save, the contract is read back by
 * identifier to show its Numero and, when MappedInformation_Valide is true, to call
 * MAJReservation_QuantiteAsync and possibly WarningAchatQuantiteAsync. Saving a detail line writes
 * its three child collections keyed by the detail's identifier, then its pays and sous-categories
 * once their choice lists have loaded. A line-flag pass marks each detail line whose article is
 * another line's referent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Strings;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        #region Initialisation

        #region Verifications concernant les adresses

        /// <summary>
        /// Runs the base rules first, then replaces the rules of three fields; each rule returns OK
        /// with an empty message or KO with a message.
        /// </summary>
        public override async Task Initialize_5_VerificationRules(Contrat_Vente item)
        {
            await base.Initialize_5_VerificationRules(item);
            
            Dep_Client_Force.ResetVerificationRule(
                x =>
                {
                    // A null or empty value passes; any other text must match an entry of
                    // List_Dep_Client_Force exactly, so a typed label absent from that list gives
                    // KO.
                    if ((Dep_Client_Force?.Value ?? string.Empty) != string.Empty)
                    {
                        if (!List_Dep_Client_Force.Contains(Dep_Client_Force.Value))
                        {
                            return new(KO, "Merci de chosir un libelle dans la liste.");
                        }
                        return new(OK, string.Empty);
                    }
                    return new(OK, string.Empty);
                });
            Depot.ResetVerificationRule(
                x =>
                {
                    return Verifications.Object.NotNull(x);
                });
            Client.ResetVerificationRule(
                x =>
                {
                    // Client is required only while IsContrat_Global is not true; a null
                    // IsContrat_Global counts as false, so the client is then required.
                    if (!(IsContrat_Global?.Value ?? false))
                    {
                        return Verifications.Object.NotNull(x);
                    }
                    return new(OK, string.Empty);
                });
            // The Client rule reads IsContrat_Global, so Client is registered as an associated
            // test of that field.
            IsContrat_Global.AddTestAssocie(Client);
        }

        #endregion

        #endregion

        #region Methodes diverses

        public override async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            // Reads the saved contract back from the data store so the message can show its
            // Numero.
            var contrat = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(identifier);
            // Task.Delay(0) returns an already completed task, so this await does not yield.
            await Task.Delay(0);
            if (isAfterAdd && contrat != null)
            {
                FlyoutService.Current.ShowFlyout("Sauvegarde OK", $"Votre contrat de vente a bien été ajouté (N° {contrat.Numero})");
            }
            // This step runs after both adds and edits, but only for a contract whose
            // MappedInformation_Valide is true; the purchase warning also needs alerte_achat.
            if (contrat.MappedInformation_Valide)
            {
                await DataAccessService.Current.Contrat_VenteDataStore.MAJReservation_QuantiteAsync(identifier);
                if (alerte_achat)
                {
                    await DataAccessService.Current.Contrat_VenteDataStore.WarningAchatQuantiteAsync(identifier);
                }
            }
        }

        /// <summary>
        /// Each of the three collections is split the same way: rows with Identifiant 0 are new,
        /// rows with a nonzero Identifiant are existing, and removed rows are deleted only when
        /// their Identifiant is nonzero, since a row never stored has nothing to delete. The setter
        /// passed with each collection writes identifiantDetail into Detail_Contrat_Vente.
        /// </summary>
        public async Task SaveNNDansLeDetailAsync(Detail_Contrat_VenteItemViewModel item, long identifiantDetail)
        {
            // Les couts supplementaires
            await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Cout_SupplementaireItemViewModel, Cout_Supplementaire, Vue_Cout_Supplementaire_List>
            (
                item.ListContrat_Vente_Contenu_Cout_Supp.Where(x => { return x.Identifiant == 0; }),
                item.ListContrat_Vente_Contenu_Cout_Supp.Where(x => { return x.Identifiant != 0; }),
                item.ListContrat_Vente_Contenu_Cout_Supp_Supprimes.Where(x => { return x.Identifiant != 0; }),
                DataAccessService.Current.Cout_SupplementaireDataStore,
                x => { x.Detail_Contrat_Vente = identifiantDetail; },
                fctIsDelete: true);

            // Les informations
            await SaveCollectionMappedNNWithIdentifier_ItemViewModel<FAFItemViewModel, FAF, Vue_FAF_List>
            (
                item.ListContrat_Vente_Contenu_FAF.Where(x => { return x.Identifiant == 0; }),
                item.ListContrat_Vente_Contenu_FAF.Where(x => { return x.Identifiant != 0; }),
                item.ListContrat_Vente_Contenu_FAF_Supprimes.Where(x => { return x.Identifiant != 0; }),
                DataAccessService.Current.FAFDataStore,
                x => { x.Detail_Contrat_Vente = identifiantDetail; },
                fctIsDelete: true);

            // Les tranches
            await SaveCollectionMappedNNWithIdentifier_ItemViewModel<TrancheItemViewModel, Tranche, Vue_Tranche_List>
            (
                item.ListContrat_Vente_Contenu_Tranche.Where(x => { return x.Identifiant == 0; }),
                item.ListContrat_Vente_Contenu_Tranche.Where(x => { return x.Identifiant != 0; }),
                item.ListContrat_Vente_Contenu_Tranche_Supprimes.Where(x => { return x.Identifiant != 0; }),
                DataAccessService.Current.TrancheDataStore,
                x => { x.Detail_Contrat_Vente = identifiantDetail; },
                fctIsDelete: true);
            
            // Attendre que les listes de choix soient remplies
            await item?.WaitLoadPays();
            // Both waits come before the saves below, which use the filled choice lists. Each save
            // has its own try, so an exception in the pays save is dropped and does not stop the
            // sous-categories save or reach the caller.
            await item?.WaitLoadSousCat();

            // Les pays
            try
            {
                // En avant la sauvegarde des pays
                await item.SavePaysNN(identifiantDetail);
            }
            catch (Exception)
            {
            }

            // Les sous categories independantes
            try
            {
                // En avant la sauvegarde des sous categories independantes
                await item.SaveSousCategoriesIndependanesNN(identifiantDetail);
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Sets IsArticleParent to true on each line whose Article is some line's
        /// Articles_Selected.Article_Referent, and to false on the rest. Only lines whose flag must
        /// change are touched, so a repeated call leaves the flags as they are. RecalculAsync then
        /// sets the flag of the lines whose article row says whether the article is a parent.
        /// </summary>
        public async Task CalculEtatLignesParentReferent()
        {
            // Completes at once, so the flag passes below run synchronously.
            await Task.Delay(0);
            if (Details_Version1?.Value != null)
            {
                // Task.WhenAll enumerates the query, and that enumeration is what runs the
                // setters. Example: line A has Article 5 with referent 9, and line B has Article 9
                // with the flag false. B becomes true because A points at 9.
                await Task.WhenAll(
                    Details_Version1?.Value?
                    .Where(x => 
                                Details_Version1?.Value?.Any(
                                    y => y.Articles_Selected?.Article_Referent == x.Article
                                    ) == true &&
                                x.IsArticleParent == false)
                    .Select(async x => { x.IsArticleParent = true; }));
                // The second pass clears the flag on lines no line points at. Continuing the
                // example, if A is flagged and no line refers to 5, A becomes false.
                await Task.WhenAll(Details_Version1?.Value?
                    .Where(x => Details_Version1?.Value?
                                               .Any(y => y.Articles_Selected?.Article_Referent == x.Article) != true &&
                                x.IsArticleParent)?
                    .Select(async x => { x.IsArticleParent = false; }));
            }

            // Then the flag the article rows give (RecalculAsync, piece Recalcul); a row that does not say
            // leaves the flag set above.
            await RecalculAsync();
        }
        #endregion
    }
}
