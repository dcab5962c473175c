/*
 * Validates a client order against its sale and purchase contracts and keeps its totals current.
 * It also turns the order's pending lines into supplier orders and reports any lines it could not
 * order through an R29 sender. ConvertModelToItemViewModel must run first: it lets the base class
 * fill Detail_Commande_Clients, checks each line's price tiers, and subscribes GetTotal to changes
 * in that collection. AnalyseCommandeValide only appends to the shared message field and raises
 * the Lignes… flags. AnalyseAndSendR29 works from freshly loaded order views rather than the
 * edited lines, so its input comes from the data store.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using SelvoFen.Strings.Helpers;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.App.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using ReactiveUI;
using System.Collections.Concurrent;
using NLog;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// 
    /// </summary>
    /// <seealso cref="SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.BaseCommandeEditItemViewModel&lt;SelvoFen.Entities.Commande_Client&gt;" />
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        /// <summary>
        /// Verifier_s the tranches.
        /// </summary>
        /// <param name="detail_commande">The detail commande.</param>
        /// <returns></returns>
        private async Task Verifier_Tranches(Detail_Commande_ClientItemViewModel detail_commande)
        {
            // Each branch below fills this alert text; it stays empty when a tier with a quoted
            // price is found or when a line with article code 990000 exists.
            var alerte = "";
            // Loads the price tiers of the sale-contract detail this line is linked to; with a
            // null line or contract the identifier passed is null.
            IEnumerable<Vue_Tranche_List> tranches = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync(detail_commande?.Detail_Contrat?.Identifiant);
            
           
            // When the order has a non-zero ground pallet count, tiers with Nb_UT 0 are dropped;
            // with a zero or missing count every tier is kept. The result is sorted by ascending
            // Nb_UT, which the fallback search below depends on.
            List<Vue_Tranche_List> listtranche = tranches?.Where(x => {
                if ((Nombre_Palette_Sol?.Value ?? 0) != 0)
                    return x.Nb_UT != 0;
                else
                    return true;
            }).OrderBy(y => y.Nb_UT).ToList();
            
            // Picks the largest tier whose Nb_UT does not exceed the pallet count: with 7 pallets
            // and tiers 5, 10 and 15 it picks 5.
            var franco = listtranche?.OrderByDescending(t => t.Nb_UT).Where(t => t.Nb_UT <= (Nombre_Palette_Sol?.Value ?? 0)).FirstOrDefault();
            // A matching tier without Prix_Devis is handled like no match, so the code falls
            // through to the alert branch.
            if (franco != null && franco.Prix_Devis != null)
            {
                detail_commande.Prix_Base = franco?.Prix_Devis;
            }
            else
            {
                // Because the list is ascending, this finds the smallest tier at or above the
                // pallet count: with 3 pallets and tiers 5 and 10 it picks 5.
                var tranchechoosen = listtranche?.Where(t => t.Nb_UT >= (Nombre_Palette_Sol?.Value ?? 0)).FirstOrDefault();

                // When no tier reaches the pallet count, the largest tier is proposed instead:
                // tiers 5 and 10 with 20 pallets propose 10.
                if (tranchechoosen == null)
                    tranchechoosen = listtranche?.OrderByDescending(y => y.Nb_UT)?.FirstOrDefault();

                if (tranchechoosen != null)
                {
                    // This looks at every line of the order, not just the current one; if any line
                    // has article code 990000 the method returns with no alert.
                    if (Detail_Commande_Clients.Where(d => d.Code_Article == "990000").Count() < 1)
                    {
                        alerte = "Aucun Franco inferieur ou égale au nombre de palette sol n'a été trouvé, " +
                            "le franco " + tranchechoosen.Nb_UT + " pourrait être appliqué." + Environment.NewLine +
                            "Merci d'ajouter une ligne de transport ou d'augmenter la marchandise pour atteindre le franco " + tranchechoosen.Nb_UT;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Reached only when the filtered tier list is empty or null.
                    alerte = "Aucun Franco n'est disponible sur le contrat de vente. Merci de mettre à jour le contrat ou d'ajouter une ligne de transport.";
                }
            }
        }
        /// <summary>
        /// Analyses the commande valide.
        /// </summary>
        public async Task AnalyseCommandeValide()
        {
            // on vérifit que les articles sont bien liés à un contrat de vente de cde_base
            // et à un contrat d'achat si non on le signal dans un mail
            // on verifie ensuite que le contrat d'achat soit valide sinon on le signal;
            // on verifie ensuite que la date limite du contrat d'achat soit après l'enlevement
            // sinon on la signal;
            // on verifie ensuite que le contrat d'achat ne soit pas archivé sino on le signal;
            // on verifie que le restant sur le contrat d'achat soit superieur à la quantité de la ligne
            // sinon on le signal;

            // on verifie que le contrat de base soit en phase avec la date d'enlevement (Date_Livraison)
            // sinon on le signal;
            foreach (var ligne in Detail_Commande_Clients)
            {
                // A line without a sale-contract detail gets only this message; none of the
                // purchase or sale end-date checks run for it. Flags are only ever set to true
                // here, and message is appended to, so values from earlier calls carry over.
                if (ligne.Detail_Contrat_Vente == null)
                {
                    LignesSansDetailContratVente = true;
                    message = message + "Attention, l'article " + ligne.Code_Article + " n'est pas liée à un contrat de vente." + Environment.NewLine;
                }
                else
                {
                    // The sale-contract detail view supplies both the purchase-contract detail and
                    // the purchase contract used below.
                    var detail_contrat_vente = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(ligne.Detail_Contrat_Vente, false);
                    if (detail_contrat_vente.Detail_Contrat_Achat == null)
                    {
                        LignesSansDetailContratAchat = true;
                        message = message + "Attention, l'article " + ligne.Code_Article + " n'est pas liée à un contrat d'achat." + Environment.NewLine;
                    }
                    else if (ligne.Identifiant == 0)
                    {
                        // The purchase-contract checks (validity, end date, archive, remaining
                        // quantity) run only for lines whose Identifiant is 0. Other lines with a
                        // purchase link go straight to the sale-contract end-date check.
                        var contrat_achat = await DataAccessService.Current.Contrat_AchatDataStore.GetViewItemAsync(detail_contrat_vente.Contrat_Achat, false);
                        // A purchase contract that cannot be loaded counts the same as one not
                        // marked valid.
                        if (contrat_achat == null || !contrat_achat.MappedInformation_Valide)
                        {
                            LignesDetailContratAchatNonValide = true;
                            message = message + "Attention, l'article " + ligne.Code_Article + " est lié à un contrat d'achat qui n'est plus valide." + Environment.NewLine;
                        }
                        else if (!(contrat_achat?.Date_Fin >= this.Date_Depart.Value))
                        {
                            // The test is the negation of Date_Fin >= departure date, so an end
                            // date on the departure day still passes, and one day earlier is
                            // reported.
                            LignesDetailContratAchatNonValide = true;
                            message = message + "Attention, l'article " + ligne.Code_Article + " est lié à un contrat d'achat dont la date de fin (" + contrat_achat?.Date_Fin.ToString("dd/MM/yyyy") + " sera dépassée le jour de l'enlèvement (" + this.Date_Depart.Value.Value.ToString("dd/MM/yyyy") + "))." + Environment.NewLine;
                        }
                        else
                        {
                            // The archive and quantity checks run only when the purchase contract
                            // passed both the validity and the end-date checks.
                            var detail_contrat_achat = await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetViewItemAsync(detail_contrat_vente?.Detail_Contrat_Achat, false);
                            // An archived line does not stop the quantity checks, so one order
                            // line can add both messages.
                            if (detail_contrat_achat?.Archive == true)
                            {
                                LignesDetailContratAchatNonValide = true;
                                message = message + "Attention, l'article " + ligne.Code_Article + " est lié à une ligne de contrat d'achat (" + contrat_achat?.Numero + ") archivée." + Environment.NewLine;
                            }
                            // Quantity checks apply only when the purchase line has a Quantite. A
                            // remaining quantity of zero or less gives the first message.
                            // Otherwise, with 40 remaining and 50 ordered, the second message
                            // shows "Restant : 40".
                            if (detail_contrat_achat?.Quantite != null)
                                if (detail_contrat_achat != null && detail_contrat_achat.Qte_Restante <= 0)
                                {
                                    LignesDetailContratAchatNonValide = true;
                                    message = message + "Attention, l'article " + ligne.Code_Article + " est lié à une ligne de contrat d'achat (" + contrat_achat?.Numero + ") qui ne possède plus de quantité disponible." + Environment.NewLine;
                                }
                                else if (detail_contrat_achat?.Qte_Restante < ligne.Quantite)
                                {
                                    LignesDetailContratAchatNonValide = true;
                                    message = message + "Attention, l'article " + ligne.Code_Article + " est lié à une ligne de contrat d'achat (" + contrat_achat?.Numero + ") qui possède moins de quantité disponible que la quantité commandée.(Restant : " + detail_contrat_achat?.Qte_Restante + " UVC)" + Environment.NewLine;
                                }
                        }
                    }
                    // This runs for every line linked to a sale contract, whatever the purchase
                    // checks found; only an end date strictly before the delivery date is
                    // reported.
                    if (ligne.Contrat_Vente.Date_Fin < this.Date_Livraison.Value)
                    {
                        LignesDetailContratVenteNonValide = true;
                        message = message + "Attention, l'article " + ligne.Code_Article + " est lié à une contrat dont la date de fin est inferieur à la date de livraison de la commande." + Environment.NewLine;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the total brut.
        /// </summary>
        /// <returns></returns>
        public async Task GetTotal()
        {
            // The sums run on a thread-pool thread and are written straight to the fields, so a
            // caller awaiting GetTotal sees the new values afterwards.
            await Task.Run(() =>
            {
            if (Detail_Commande_Clients != null)
            {
                // Totals are reset only when the collection exists; with a null collection the
                // previous totals stay as they were.
                total = 0;
                total_TVA = 0;
                total_TTC = 0;
                total_Poid_Brut = 0;
                total_Poid_Net = 0;
                total_Poid_Net_Egoutte = 0;
                nombre_Palette_Sol_Calcule = 0;

                foreach (Detail_Commande_ClientItemViewModel x in Detail_Commande_Clients)
                {
                    // A null line adds 0 to every sum except gross weight, where quantity and
                    // units per pallet both default to 1.
                    total = total + (x?.Total ?? 0);
                    // TVA_Valeur is divided by 100, so it is read as a percentage: a total of 200
                    // at 20 adds 40 to TVA and 240 to TTC.
                    total_TVA = total_TVA + ((x?.Total ?? 0) * ((x?.TVA_Valeur ?? 0) / 100));
                    total_TTC = total_TTC + ((x?.Total ?? 0) * (1 + (x?.TVA_Valeur ?? 0) / 100));
                    // Gross weight is the pallet's gross weight spread over its units, times the
                    // quantity: 600 per pallet, 120 units per pallet and 30 units give 150.
                    total_Poid_Brut = total_Poid_Brut + (((x?.Poid_Brut_Palette ?? 0) / (x?.PCB_UVC_Palette ?? 1)) * (x?.Quantite ?? 1));
                    total_Poid_Net = total_Poid_Net + ((x?.Poid_Net_UVC ?? 0) * (x?.Quantite ?? 0));
                    // Drained weight falls back to the net unit weight when the line has none.
                    total_Poid_Net_Egoutte = total_Poid_Net_Egoutte + ((x?.Poid_Net_Egoutte_UVC ?? x?.Poid_Net_UVC ?? 0) * (x?.Quantite ?? 0));
                    // Lines whose article is marked IsNotMarchandise are left out of the pallet
                    // count; a null line or article still counts, because the null result defaults
                    // to true. Quantity 240 with 120 units per pallet adds 2 pallets.
                    if (!(x?.Article_Selected?.IsNotMarchandise) ?? true)
                    {
                        nombre_Palette_Sol_Calcule = nombre_Palette_Sol_Calcule + ((x?.Quantite ?? 0) / (x?.PCB_UVC_Palette ?? 1));
                    }
                }
            }
            });
        }
        /// <summary>
        /// Analyses the and send r29.
        /// </summary>
        public async Task AnalyseAndSendR29()
        {

            // Any exception is reported to the user by the catch block below and then passed on to
            // the caller.
            try
            {
                // Groups order lines by a purchase-contract detail key, or -1 when the first line
                // of a group has none. Each value pairs an order line with its first mapped
                // purchase-contract detail, and holds at most one entry per article code.
                Dictionary<long, List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>> list_A_Generer = new Dictionary<long, List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();

                // Nothing at all happens, and no R29 is sent, when the order view cannot be
                // loaded.
                Vue_Commande_Client_List commandeclient = (Vue_Commande_Client_List)await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(this.Identifiant.Value);
                // Cree une demande de prix pour chaque article (par defaut le fournisseur est le fournisseur principal)
                if (commandeclient != null)
                {
                    //On groupe par fournisseur et on parcours chaque tete de lot puisque lorsqu'on genère la commande fournisseur on prend en compte ce statut.
                    List<Vue_Detail_Commande_Client_List> listdci = ((IEnumerable<Vue_Detail_Commande_Client_List>)(await DataAccessService.Current.Detail_Commande_ClientDataStore.GetItemsFromMasterAsync(Identifiant.Value, true)))
                        .Where(x => (x.Is_Tete_de_Lot || x.Is_pas_Lot) && (x.Creer_Commande_Entreprise.HasValueAndEqualTo((byte)StatutCommandeEntreprise.EnAttente))).ToList();
                    if (listdci != null)
                    {
                        // Only lot heads and lines outside any lot take part, and only when
                        // Creer_Commande_Entreprise equals EnAttente; lot members are covered
                        // through their head.
                        foreach (Vue_Detail_Commande_Client_List dci in listdci)
                        {

                            // The precomputed purchase list is preferred; only when it is empty
                            // are the purchase details loaded from the line's
                            // Detail_Contrat_Achat_Correspondant.
                            List<Vue_Detail_Contrat_Achat_List> listdca = dci.MappedInformation_ListeArticleAcheter_BAK;
                            if(listdca.Count==0)
                            { listdca = ((IEnumerable<Vue_Detail_Contrat_Achat_List>)(await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetItemsFromMasterAsync(dci.Detail_Contrat_Achat_Correspondant, true))).ToList(); }
                            
                            // A single null entry makes the inner loop run once for a line with no
                            // candidate supplier.
                            if (listdca.Count == 0)
                            {
                                //Demande sans fournisseur selection
                                listdca.Add(null);
                            }
                            // Each candidate selects a group of pending lines: the null candidate
                            // takes every line with no mapped purchase detail, and a candidate
                            // with a supplier takes lines whose first mapped detail has the same
                            // supplier. A candidate without a supplier returns from the whole
                            // method.
                            foreach (Vue_Detail_Contrat_Achat_List dca in listdca)
                            {
                                List<Vue_Detail_Commande_Client_List> listtemp;
                                if (dca == null)//dans le cas ou la demande est sans fournisseur on cree une clé artificiel pour le dico 
                                {
                                    listtemp = listdci.Where(x => x.MappedInformation_Vue_Detail_Contrat_Achat_List.Count == 0).ToList();
                                }
                                else if (dca.MappedInformation_Fournisseur != null)
                                {
                                    listtemp = listdci.Where(x => x.MappedInformation_Vue_Detail_Contrat_Achat_List.Count>0 && x.MappedInformation_Vue_Detail_Contrat_Achat_List[0]?.MappedInformation_Fournisseur == dca?.MappedInformation_Fournisseur).ToList();
                                }
                                else
                                {
                                    return;
                                }

                                // The group's first line decides the dictionary key, so all lines
                                // of one supplier share the key of whichever such line comes first
                                // in listdci.
                                var first_fournisseur = listtemp?.FirstOrDefault();
                                if (first_fournisseur != null)
                                {
                                    if (!list_A_Generer.ContainsKey(first_fournisseur.Detail_Contrat_Achat_Correspondant ?? -1))
                                    {
                                        list_A_Generer.Add(first_fournisseur.Detail_Contrat_Achat_Correspondant ?? - 1, new List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>());
                                    }
                                    // It is the current line dci that is added, not the group's
                                    // members, and only if its article code is not already in that
                                    // key's list.
                                    if (!list_A_Generer[first_fournisseur.Detail_Contrat_Achat_Correspondant ?? -1].Select(x => x.Item2.Code_Article).Contains(dci.Code_Article))
                                    {
                                        // Item1 is dci's first mapped purchase detail, or null
                                        // when it has none.
                                        System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List> nouveauTuple =new System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>(dci?.MappedInformation_Vue_Detail_Contrat_Achat_List.Count>0 ? dci?.MappedInformation_Vue_Detail_Contrat_Achat_List[0] : null, dci);
                                        list_A_Generer[first_fournisseur.Detail_Contrat_Achat_Correspondant ?? -1].Add(nouveauTuple);
                                    }
                                }
                            }
                        }
                    }

                    

                    // Commandes_Ajoutees maps a purchase-contract detail id to the supplier order
                    // created for it, so later lines of the same contract are added to that order.
                    // Commandes_Ratees collects the tuples that could not be ordered, keyed by an
                    // order-line id in the PML branch and by a purchase-contract detail id
                    // otherwise.
                    Dictionary<long?, long> Commandes_Ajoutees = new Dictionary<long?, long>();
                    Dictionary<long?, List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>> Commandes_Ratees = new Dictionary<long?, List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();
                    // A key whose tuples include a line with PML product information takes the lot
                    // branch; the other keys are ordered line by line.
                    foreach (long iddca in list_A_Generer.Keys)
                    {

                        //lorsqu'il y a PML on genere une commande fournisseur que pour la ligne ou il y a tous les articles du lot
                        if (list_A_Generer[iddca].Any(x => x.Item2.MappedInformation_Information_sur_PML.HasValueAndEqualTo(d=>d.Code_Produit.IsNotEmpty())))
                        {
                            // Candidate purchase details must be unarchived and belong to a
                            // contract that ends on or after the delivery date.
                            List<Vue_Detail_Contrat_Achat_List> lcacs = list_A_Generer[iddca].Select(x => x.Item1).Distinct().Where(l=>l.Archive==false && l?.MappedInformation_Contrat_Achat_Date_Fin>=Date_Livraison.Value).ToList();

                            if(lcacs.Count>0)
                            {
                                Vue_Detail_Contrat_Achat_List cac = null;
                                // Among several candidates the first one is taken at once, and any
                                // later one whose remaining quantity covers Quantite_UL times
                                // Colis_par_lot replaces it. With A (10 left), B (100 left) and C
                                // (5 left) and 50 needed, the result is B.
                                if (lcacs.Count > 1)
                                {
                                   
                                    foreach (Vue_Detail_Contrat_Achat_List l in lcacs)
                                    {
                                        // The product detail comes from the Code_PML of the order
                                        // line paired with this candidate; it gives the number of
                                        // packages per lot.
                                        Detail_Code_Produit detail_code_produit = (Detail_Code_Produit)(await DataAccessService.Current.Detail_Code_ProduitDataStore.GetCacheItemAsync(list_A_Generer[iddca].Find(x => x.Item1 == l).Item2.Code_PML.Value));
                                        if(cac==null || ((Vue_Detail_Contrat_Achat_List)l).Qte_Restante >= list_A_Generer[iddca].Find(x => x.Item1 == l).Item2.Quantite_UL*detail_code_produit.Colis_par_lot)
                                        {
                                            cac = l;
                                        }
                                    }
                                }
                                else
                                {
                                    // A single candidate is used without any quantity check.
                                    cac = lcacs.FirstOrDefault();
                                }

                                if (cac != null)
                                {
                                    // Lines already recorded as added or failed, looked up by
                                    // their order-line id, are left out.
                                    var list = list_A_Generer[iddca].Where(x => Commandes_Ratees.ContainsKey(x.Item2.Identifiant) == false && Commandes_Ajoutees.ContainsKey(x.Item2.Identifiant) == false).ToList();
                                    // When a supplier order was already created for this contract
                                    // detail, lines are attached to it one at a time. Otherwise a
                                    // new order is created from all remaining lines of the key.
                                    if (Commandes_Ajoutees.ContainsKey(cac.Identifiant))
                                    {
                                        // Cela signifie que l'on a des articles a ajouter a une commande à "En attente"
                                        foreach (var item in list)
                                        {
                                            //On ajoute ligne par ligne car en théorie il ne pas avoir de lot.
                                            long id = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.AddSingleDetailCommandeFromDevisAsync(Commandes_Ajoutees[cac.Identifiant], item.Item2.Identifiant);
                                            await DataAccessService.Current.Detail_Commande_ClientDataStore.Update_Commande_Entreprise(item.Item2.Identifiant, Identifiant.Value); //Essentiel car l'update qui est en dessous ne prend pas en compte les lignes.
                                        }
                                    }
                                    else
                                    {
                                        List<Vue_Detail_Commande_Client_List> lignetouseforCF = list_A_Generer[iddca].Where(x => Commandes_Ratees.ContainsKey(x.Item2.Identifiant) == false && Commandes_Ajoutees.ContainsKey(x.Item2.Identifiant) == false).Select(x => x.Item2).ToList();
                                        if(lignetouseforCF.Count>0)
                                        {
                                            // Cela signifie que l'on ajoute 
                                            long identifiant_new_commande_f = await DataAccessService.Current.Commande_FournisseurDataStore.AddCommandeFromDemande_Or_Devis_Or_From_Contrat_AchatAsync(cac, lignetouseforCF);
                                            // Recording the new order lets later keys that resolve
                                            // to the same contract detail append to it instead of
                                            // creating another one.
                                            Commandes_Ajoutees.Add(cac.Identifiant, identifiant_new_commande_f);

                                            // Flags the client-line cache to reload, since
                                            // creating the supplier order changes those lines.
                                            DataAccessService.Current.Detail_Commande_ClientDataStore.ResetCacheNextTime();
                                        }
                                    }
                                }
                                else
                                {
                                    // Failures are keyed by the first line with a Code_PML and
                                    // list every line of the key that has one; a key already
                                    // recorded is not overwritten.
                                    if (!Commandes_Ratees.ContainsKey(list_A_Generer[iddca].Where(x => x.Item2.Code_PML.HasValue()).FirstOrDefault().Item2.Identifiant))
                                    {
                                        Commandes_Ratees.Add(list_A_Generer[iddca].Where(x => x.Item2.Code_PML.HasValue()).FirstOrDefault().Item2.Identifiant, list_A_Generer[iddca].FindAll(x => x.Item2.Code_PML.HasValue()));
                                    }
                                }
                            }
                            else
                            {
                                // Reached when no candidate is unarchived and still running on the
                                // delivery date; the failure is recorded like the one above.
                                if (!Commandes_Ratees.ContainsKey(list_A_Generer[iddca].Where(x => x.Item2.Code_PML.HasValue()).FirstOrDefault().Item2.Identifiant))
                                {
                                    Commandes_Ratees.Add(list_A_Generer[iddca].Where(x => x.Item2.Code_PML.HasValue()).FirstOrDefault().Item2.Identifiant, list_A_Generer[iddca].FindAll(x => x.Item2.Code_PML.HasValue()));
                                }
                            }
                        }
                        else
                        {
                            //On genere une commande PAR ARTICLE (on pourrait peut etre mettre une commande par contrat mais difficile à coder; l'idéal serait de permettre de extraire plusieurs articles, ça peut etre intéressant qu'ils soient mélangés par contrat)
                            foreach (System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List> ligne in list_A_Generer[iddca])
                            {
                                //Normally it can never be null or archived; for test reasons it is not included.
                                Vue_Detail_Contrat_Achat_List contrat_achat = ligne.Item1;

                                // Without a Code_PML the quantity check below uses a multiplier of
                                // 1.
                                Detail_Code_Produit detail_code_produit = null;

                                if (ligne.Item2.Code_PML.HasValue())
                                {
                                    detail_code_produit = (Detail_Code_Produit)(await DataAccessService.Current.Detail_Code_ProduitDataStore.GetCacheItemAsync(ligne.Item2.Code_PML.Value));
                                }

                                // && binds tighter than ||, so a null contract always passes. A
                                // set contract must be unarchived, end on or after delivery, and
                                // have enough left: Quantite_UL 4 with 6 packages per lot needs 24
                                // remaining.
                                if ((contrat_achat == null || contrat_achat.Archive == false &&
                                    contrat_achat?.MappedInformation_Contrat_Achat_Date_Fin >= Date_Livraison.Value &&
                                    (((Vue_Detail_Contrat_Achat_List)contrat_achat)?.Qte_Restante >= (ligne.Item2.Quantite_UL * (detail_code_produit?.Colis_par_lot ?? 1)))))
                                {



                                    // A line already recorded as failed is not ordered again.
                                    if (!Commandes_Ratees.ContainsKey(ligne.Item2.Identifiant))
                                    {
                                        // An order already created for this contract detail
                                        // receives just this line, and the line is linked back to
                                        // the client order.
                                        if (Commandes_Ajoutees.ContainsKey(contrat_achat?.Identifiant))
                                        {
                                            // Cela signifie que l'on a des articles a ajouter a une commande à "En attente"
                                            long id = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.AddSingleDetailCommandeFromDevisAsync(Commandes_Ajoutees[contrat_achat?.Identifiant], ligne.Item2.Identifiant);
                                            await DataAccessService.Current.Detail_Commande_ClientDataStore.Update_Commande_Entreprise(ligne.Item2.Identifiant, Identifiant.Value);
                                        }
                                        else
                                        {
                                            // A new supplier order takes every line of the key
                                            // that is not yet recorded, not only the current
                                            // tuple.
                                            List<Vue_Detail_Commande_Client_List> lignetouseforCF = list_A_Generer[iddca].Where(x => Commandes_Ratees.ContainsKey(x.Item2.Identifiant) == false && Commandes_Ajoutees.ContainsKey(x.Item2.Identifiant) == false).Select(x => x.Item2).ToList();
                                            
                                            if (lignetouseforCF.Count > 0)
                                            {
                                                // Cela signifie que l'on ajoute 
                                                long identifiant_new_commande_f = await DataAccessService.Current.Commande_FournisseurDataStore.AddCommandeFromDemande_Or_Devis_Or_From_Contrat_AchatAsync((Vue_Detail_Contrat_Achat_List)contrat_achat, lignetouseforCF);
                                                // Later tuples on the same contract then go to the
                                                // append path above.
                                                Commandes_Ajoutees.Add(contrat_achat?.Identifiant, identifiant_new_commande_f);

                                                DataAccessService.Current.Detail_Commande_ClientDataStore.ResetCacheNextTime();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Failing lines are grouped by their purchase-contract detail
                                    // id, so several lines on one contract produce one message.
                                    if (Commandes_Ratees.ContainsKey(contrat_achat.Identifiant))
                                    {
                                        Commandes_Ratees[contrat_achat.Identifiant].Add(ligne);
                                    }
                                    else
                                    {
                                        Commandes_Ratees.Add(contrat_achat.Identifiant, new List<System.Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>> { ligne });
                                    }

                                }
                            }
                        }
                    }

                    // The report is built and sent only when at least one line could not be
                    // ordered.
                    if (Commandes_Ratees.Count > 0)
                    {
                        var msg = "";
                        foreach (var key in Commandes_Ratees.Keys)
                        {
                            // A non-null key is read as a purchase-contract detail id, and its
                            // contract number is shown with the PML numbers. A null key lists the
                            // article codes and quantities instead.
                            if (key != null)
                            {
                                // The detail is loaded again only to get the contract number
                                // through its view type.
                                Detail_Contrat_Achat purchaseContract = (Detail_Contrat_Achat)(await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetViewItemAsync((long)key));
                                msg += "Une commande fournisseur n'a pas pu etre generer pour le contrat d'achat n°" + (purchaseContract as Vue_Detail_Contrat_Achat_List)?.MappedInformation_Contrat_Achat + " relié à la commande n°" + commandeclient?.Numero + ". Merci de verifier que le contrat fournisseur est toujours valide et que le fournisseur soit en accord avec ces informations ( " + String.Join(",", Commandes_Ratees[key].Select(x => x.Item2.MappedInformation_Information_sur_PML.Numero)) + ")" + Environment.NewLine;
                            }
                            else
                            {
                                msg += "Une commande fournisseur n'a pas pu etre generer pour l'article " + String.Join(",", Commandes_Ratees[key].Select(x => x.Item2.Code_Article).Distinct()) + " relié à la commande n°" + commandeclient?.Numero + ". Merci d'associer un contrat et de verifier qu'il est toujours valide.";
                                msg += Environment.NewLine + "\t\tPour une quantité de : " + String.Join(",", Commandes_Ratees[key].Select(x => x.Item2.Quantite).Distinct());
                            }
                            msg += Environment.NewLine + "Pour les articles :";
                            foreach (var item in Commandes_Ratees[key])
                            {
                                msg += Environment.NewLine + "\t - Code Article : " + item.Item1?.Code_Article;
                                msg += Environment.NewLine + "\t\tPour une quantité de : ";

                                // The quantity shown is Quantite_UL times Colis_par_lot when the
                                // line has a product detail, such as 4 × 6 = 24, and the plain
                                // Quantite otherwise.
                                var detail_code = item.Item2.Code_PML.HasValue()? (Detail_Code_Produit)(await DataAccessService.Current.Detail_Code_ProduitDataStore.GetCacheItemAsync((long)item.Item2.Code_PML)):null;

                                if (detail_code != null)
                                {
                                    msg += item.Item2.Quantite_UL * (detail_code?.Colis_par_lot??1);
                                }
                                else
                                {
                                    msg += item.Item2.Quantite;
                                }

                            
                            
                                msg += Environment.NewLine + "\trestantes" + item.Item2.Quantite;
                            
                                // The unit suffix follows the purchase detail's quantity type; any
                                // type other than UVC or PAR gets no suffix.
                                if(item.Item1?.MappedInformation_Type_de_quantite_cde_Fournisseur==Types_Quantite_Cde_Fournisseur.UVC)
                                    msg += " UVC"; 
                                if (item.Item1?.MappedInformation_Type_de_quantite_cde_Fournisseur == Types_Quantite_Cde_Fournisseur.PAR)
                                    msg += " PAR";
                            }
                        }

                        var r29 = msg;
                        // The text is sent through ChargeAffaireR29Sender, built over the shared
                        // data access service.
                        IR29Sender r29Sender = new ChargeAffaireR29Sender(DataAccessService.Current);
                        r29Sender.Send(r29);
                    }
                }
            }
            catch (Exception ex)
            {
                // The red notification is shown before the exception is thrown again, so the user
                // sees it even when the caller handles the error.
                Notification("Erreur", "Une erreur c'est produite lors de la vérification des données et de l'envoi du R29.", FontAwesome.Sharp.IconChar.ExclamationTriangle, System.Windows.Media.Brushes.Red);
                throw ex;
            }
        }
        /// <summary>
        /// Converts the model to item view model.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public override async Task ConvertModelToItemViewModel(Commande_Client item)
        {
            // The base conversion has to run first, because it fills Detail_Commande_Clients,
            // which the tier checks and the subscription below rely on.
            await base.ConvertModelToItemViewModel(item);

            // Lines are checked one after another, each awaited before the next starts.
            foreach (var detail_commande in Detail_Commande_Clients)
                await Verifier_Tranches(detail_commande);
            // Changes to the collection, to any line and to line totals are merged into a single
            // signal with no payload.
            IObservable<Unit> ObservableCommande_Client = Observable.Merge(this.Detail_Commande_Clients.Changed.Select(_ => Unit.Default),
                                                                 this.Detail_Commande_Clients.ItemChanged.Select(_ => Unit.Default),
                                                                 this.Detail_Commande_Clients.TotalChanged.Select(_ => Unit.Default));

            // Throttle waits for 100 ms without a change, so a burst of edits leads to a single
            // GetTotal run rather than one per change.
            ObservableCommande_Client.Throttle(TimeSpan.FromMilliseconds(100)).Subscribe(async x => { await GetTotal(); });
        }
        
    }
}
