/*
 * Builds the data a client order derives from its lines. It creates or fills supplier orders from
 * a saved order when its depot is direct, fills an EDI order with tranche, pallet and forain
 * lines, fills a donation order, handles internal orders when they are saved, and provides small
 * predicates and add/remove helpers for detail lines. In supplier generation, order lines move
 * from the data stores into (purchase contract detail, client line) pairs grouped by linked
 * purchase detail, and GenerateForALineAsync saves each group. The Commandes_Ajoutees and
 * Commandes_Ratees dictionaries collect the results for the closing message. The EDI generator
 * shares the locals tranche_UT, dommages and ligne_forain_COOP across its loops and continuations,
 * and it changes Detail_Commande_Clients, Code_Tranche.Value, Nombre_Palette_Sol and the
 * Tranche_Select results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items;
public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
{
    #region Properties
    /// <summary>
    /// Keeps a client row when both Archive and Prospect are false, so archived clients and
    /// prospects are filtered out. The field is static, so every instance of the view model shares
    /// the same delegate.
    /// </summary>
    private static Func<Vue_Client_List, bool> List_Client_predicate = (x) => !x.Archive && !x.Prospect;
    #endregion
    #region Functions
    /// <summary>
    /// Does nothing unless the selected depot exists and its Direct flag is true; a null depot or
    /// null value counts as not direct. The argument is the identifier of a client order already in
    /// the store, and all further reads go through DataAccessService.
    /// </summary>
    public async Task AutoGenereate_Commande_Fournisseur(long identifiant_Commande_Client)
    {
        if (Depot?.Value?.Direct == true)
        {
            // Reloads the stored order view. Its dates, depot and address mappings and port
            // settings seed any new supplier order, and its Container flag decides which closing
            // dialog is shown.
            var commandeclient = await DataAccessService.Current.Commande_ClientDataStore.GetViewItemAsync(identifiant_Commande_Client);
            // Keyed by the purchase contract detail that a client line points to, with 0 standing
            // for lines that have no such link. Each value lists (purchase contract detail, client
            // line) pairs.
            var list_A_Generer = new Dictionary<long, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();
            // Lines marked Rupture and lines whose article code is 990000 are left out before any
            // lookup. They never reach a supplier order and never appear in the final message.
            var commande_Clients = (await DataAccessService.Current.Commande_ClientDataStore.GetDetails_Commande_ClientAsync(commandeclient))
                .Where(x => !x.Rupture && x.Code_Article != "990000");
            // First hop of the lookup chain: each remaining client line is paired with the sales
            // contract detail it references. When the line has no sales contract detail, 0 is
            // requested instead.
            var listtemp1 = await commande_Clients?.SelectAsync(async (x) =>
            {
                return new Tuple<Vue_Detail_Commande_Client_List, Vue_Detail_Contrat_Vente_List>(x, await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(x.Detail_Contrat_Vente ?? 0));
            });
            // Second hop: each line is paired with the purchase contract detail named by its sales
            // contract detail. When that sales detail or its link is null, 0 is requested. The
            // sales detail itself is dropped here, and only the client line and the purchase
            // detail go on.
            var listtemp2 = await listtemp1?.SelectAsync(async (x) =>
            {
                return new Tuple<Vue_Detail_Commande_Client_List, Vue_Detail_Contrat_Achat_List>(x.Item1, await DataAccessService.Current.Detail_Contrat_AchatDataStore.GetViewItemAsync(x.Item2?.Detail_Contrat_Achat ?? 0));
            });
            // Groups the pairs by the client line's Detail_Contrat_Achat_Correspondant, not by the
            // purchase detail loaded above. The first line seen for a key builds the whole group
            // by scanning listtemp2, and the ContainsKey test skips later lines with the same key.
            // Null equals null in the inner filter, so all unlinked lines land under key 0.
            // Example: lines A→5, B→null, C→5 give {5: [A, C], 0: [B]}. The tuples are flipped to
            // (purchase detail, client line), the order both downstream helpers expect.
            await listtemp2.ForEachAsync(async (x) =>
            {
                if (!list_A_Generer.ContainsKey(x.Item1.Detail_Contrat_Achat_Correspondant == null ? 0 : (long)x.Item1.Detail_Contrat_Achat_Correspondant))
                {
                    list_A_Generer.Add((long)(x.Item1.Detail_Contrat_Achat_Correspondant == null ? 0 : x.Item1.Detail_Contrat_Achat_Correspondant), listtemp2.Where(z => z.Item1.Detail_Contrat_Achat_Correspondant == x.Item1.Detail_Contrat_Achat_Correspondant)
                                  .Select(z => new Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>(z.Item2, z.Item1))
                                  .ToList());
                }
            });
            // Filled by GenerateForALineAsync. Whether it is empty picks the opening of the
            // closing message, and its first entry picks the supplier order that the container
            // step opens.
            var Commandes_Ajoutees = new Dictionary<long?, long>();
            // Receives groups whose target supplier order could not be built or loaded. The key is
            // the group key, with 0 turned into null, and the value accumulates that group's pairs
            // for the failure list in the message.
            var Commandes_Ratees = new Dictionary<long?, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>>();
            // Key 0 holds lines with no linked purchase contract detail. For these no new supplier
            // order is created; each pair is attached to the supplier order already named by its
            // purchase detail's Commande_Fournisseur.
            if (list_A_Generer?.Any(x=> x.Key == 0)==true)
            {
                // Each pair is sent on its own, wrapped in a one-element list, to
                // AffecterLignesDansCommande_FournisseurAsync together with the supplier order
                // view it targets. The lines that call returns then drive the quantity
                // recalculation below.
                list_A_Generer.FirstOrDefault(x => x.Key == 0).Value.ForEach(async x =>
                {
                    var commandeairemplacer = (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(
                        x.Item1.Commande_Fournisseur));
                    var affectlignes_dans_Commande_Fournisseur = (await DataAccessService.Current.Commande_FournisseurDataStore.AffecterLignesDansCommande_FournisseurAsync(
                        commandeairemplacer,
                        new List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>([x])
                            ));
                    // ForEachAsync reports success as a bool here. For each returned line, the
                    // quantity posed on its purchase contract detail is recomputed from the sum of
                    // its uses, and a false result raises an exception naming that step.
                    if (!await affectlignes_dans_Commande_Fournisseur.ForEachAsync(async y =>
                        await DataAccessService.Current.Detail_Contrat_AchatDataStore.UpdateQuantitePose_SumOfAsync(y.Detail_Contrat_Achat)
                            ))
                    {
                        throw new Exception("Erreur dans la mise à jour quantitépose d'un achat après affectation de lignes de commande fournisseur");
                    }; ;
                });
                // The key-0 group is removed after being handled so the generic loop below does
                // not build another supplier order from the same lines.
                list_A_Generer.Remove(0);
            }

            // Every remaining group is passed, with the reloaded order and both result
            // dictionaries, to GenerateForALineAsync, which records each group in one of the two
            // dictionaries.
            await list_A_Generer.ForEachAsync(async x => await GenerateForALineAsync(x, commandeclient, Commandes_Ajoutees, Commandes_Ratees)
                );

            // The message opens with a list header when at least one supplier order was added or
            // updated. Otherwise it opens with a notice that nothing was generated and that the
            // contract configuration should be checked.
            var msg = Commandes_Ajoutees.Any() ? $"Votre commande Client à généré/modifié la ou les commandes fournisseur suivantes :{Environment.NewLine}{Environment.NewLine}" : "Aucune commande Fournisseur n'a été générée, vérifiez la configuration des contrats.";
            // Appends one line per stored identifier. The dictionary holds each saved order once,
            // so an order shared by several groups is printed once.
            await Commandes_Ajoutees.ForEachAsync(async x => msg += $"Commande Fournisseur N° {x.Value}{Environment.NewLine}");
            // The failure header is appended only when some group failed, so a fully successful
            // run adds nothing here.
            msg += Commandes_Ratees.Any() ? $"Impossible / Erreur d'ajout/modification à une commande fournisseur les contenus des références suivantes : {Environment.NewLine}" : string.Empty;
            await (Commandes_Ratees.ForEachAsync(async x => msg += $" - {x.Key?.ToString() ?? "*Détail non spécifié*"} N°{string.Join(','.ToString(), x.Value.Select(x => x.Item2.Identifiant.ToString()))} {Environment.NewLine}"));
            // For container orders the message becomes a yes/no question about opening the
            // container module, and a yes answer prepares a container editor. Other orders only
            // get an information box.
            if (commandeclient.Container)
            {
                msg += $"{Environment.NewLine}Souhaitez-vous ouvrir le module container pour y affecter votre commande fournisseur ou modifier ses informations?";
                if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse(msg))
                {
                    // Opens the first added supplier order. With no added order, FirstOrDefault
                    // yields a default pair whose value 0 is requested, and the result is checked
                    // for null before anything is built from it.
                    var cmdef = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(Commandes_Ajoutees.FirstOrDefault().Value);
                    if (cmdef != null)
                    {
                        // Looks up the containers already holding this supplier order. If there is
                        // at least one, the first is opened as is; otherwise a blank container
                        // editor is prepared and pointed at the order.
                        var conteneurs = await DataAccessService.Current.ConteneurDataStore.GetViewItemsOfCommande_FournisseurAsync(cmdef.Identifiant);
                        if (conteneurs.Count() >= 1)
                        {
                            // The editor is fully loaded before it is stored, so the object kept
                            // in toGoAfterSave holds a ready view model.
                            ConteneurEditItemViewModel cont = new(conteneurs.FirstOrDefault());
                            await cont.WaitUntilEndOfLoadingAsync(true);
                            toGoAfterSave = new(() => cont);
                        }
                        else
                        {
                            // A new container starts empty. After loading, its supplier is chosen
                            // from List_Fournisseur by the supplier order's Fournisseur, that
                            // supplier's orders are loaded, and then the order itself is selected.
                            // The selection searches List_Commande_Fournisseur, so
                            // LoadCommandesAsync has to run before it.
                            ConteneurEditItemViewModel cont = new(null);
                            await cont.WaitUntilEndOfLoadingAsync(true);
                            cont.Fournisseur.Value = cont.List_Fournisseur.FirstOrDefault(f => f.Identifiant == cmdef.Fournisseur);
                            await cont.LoadCommandesAsync(cont.Fournisseur.Value);
                            cont.Commande_Fournisseur.Value = cont.List_Commande_Fournisseur.FirstOrDefault(cde => cde.Identifiant == cmdef.Identifiant);
                            toGoAfterSave = new(() => cont);
                        }
                    }
                }
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxInformation(msg);
            }
        }
    }
    /// <summary>
    /// Handles one group of (purchase contract detail, client line) pairs. The target supplier
    /// order is chosen from the first pair alone. If that purchase detail names no supplier order,
    /// a new Commande_Fournisseur is built from the client order with all totals at zero; otherwise
    /// the existing order is loaded and its entity cast. A null result sends the whole group to
    /// Commandes_Ratees. Each group holds at least the line that created it, so FirstOrDefault here
    /// returns a pair.
    /// </summary>
    private async Task GenerateForALineAsync(KeyValuePair<long, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>> x, Vue_Commande_Client_List commandeclient, Dictionary<long?, long> Commandes_Ajoutees, Dictionary<long?, List<Tuple<Vue_Detail_Contrat_Achat_List, Vue_Detail_Commande_Client_List>>> Commandes_Ratees)
    {
        // In a new order, Fournisseur falls back to 0 when the purchase detail has none. Both
        // origin coordinates take the depot mapping and both destination coordinates take the
        // delivery address mapping. Dates and port settings are copied from the client order.
        var commandeachat = x.Value.FirstOrDefault().Item1.Commande_Fournisseur == null ?
            new Commande_Fournisseur
            {
                Fournisseur = x.Value.FirstOrDefault().Item1.Fournisseur ?? 0,
                Date_Commande = commandeclient.Date_Commande,
                Date_Livraison = commandeclient.Date_Livraison,
                Quantite_Prevue = .0,
                Quantite_Livree = .0,
                Origine_Long = commandeclient.MappedInformation_Depot,
                Origine_Lat = commandeclient.MappedInformation_Depot,
                Destination_Long = commandeclient.MappedInformation_Adresse_Livraison,
                Destination_Lat = commandeclient.MappedInformation_Adresse_Livraison,
                Frais_Port = commandeclient.Prise_En_Charge_Frais_Port,
                Prix_Port_Base = .0,
                Total = .0,
                Taux_de_TVA = .0,
                Total_TTC = .0,
                Port_Paye = commandeclient.Port_Paye,
                DeviseDeBase_Prix_HT = 1.04
            }
            : (await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync((long)x.Value.FirstOrDefault().Item1.Commande_Fournisseur)).OnlyEntity as Commande_Fournisseur;
        // A missing stored order, or an entity that is not a Commande_Fournisseur, reaches the
        // else branch and is recorded as a failure rather than thrown.
        if (commandeachat != null)
        {
            // Both branches of the condition make the same AddOrUpdateAsync call, so the saved
            // order returned by that call is what the rest of the method works on, whatever the
            // dictionary holds.
            var commande_Fournisseur = (Commandes_Ajoutees?.ContainsKey(x.Value.FirstOrDefault().Item1.Commande_Fournisseur) == true == true ?
            await DataAccessService.Current.Commande_FournisseurDataStore.AddOrUpdateAsync(commandeachat) :
            (await DataAccessService.Current.Commande_FournisseurDataStore.AddOrUpdateAsync(commandeachat)));
            //Ajouter ses détails de commandes fournisseurs
            await DataAccessService.Current.Commande_FournisseurDataStore.AffecterLignesDansCommande_FournisseurAsync(commande_Fournisseur, x.Value);
            // Quantite_Prevue is set only after the lines are attached, as the sum of the group's
            // Quantite_Calculee values, and the order is then saved again. Example: purchase
            // details with 40 and 60 give 100.
            commande_Fournisseur.Quantite_Prevue = x.Value.Sum(x => x.Item1.Quantite_Calculee);
            await DataAccessService.Current.Commande_FournisseurDataStore.AddOrUpdateAsync(commande_Fournisseur);
            // After attachment, the quantity posed on each purchase contract detail in the group
            // is recomputed, so those details reflect the lines now assigned to a supplier order.
            await x.Value.ForEachAsync(async y =>
            {
                await DataAccessService.Current.Detail_Contrat_AchatDataStore.UpdateQuantitePose_SumOfAsync(y.Item1.Identifiant);
            });
            var identifiant_cmdf = commande_Fournisseur.Identifiant;
            // The entry is keyed by the saved order's identifier, so each new order gets its own
            // entry and an order shared by several groups is listed once. The value is that
            // identifier, which the summary message and the container step read.
            if (!Commandes_Ajoutees.ContainsKey(identifiant_cmdf))
                Commandes_Ajoutees.Add(identifiant_cmdf, identifiant_cmdf);
            // Reloads the saved order from the store and passes its entity to the pricing-code
            // check, so the check works on the state written by the saves above and not on the
            // in-memory instance.
            await DataAccessService.Current.Commande_FournisseurDataStore.Verifier_Indiquer_CodeTarificationAsync((Commande_Fournisseur)(await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(identifiant_cmdf)).OnlyEntity);
        }
        else
        {
            // Failed groups are keyed with 0 mapped to null, the same convention the message uses
            // to print the placeholder text for a null key.
            if (!Commandes_Ratees.ContainsKey(x.Key == 0 ? null : x.Key))
                Commandes_Ratees.Add(x.Key == 0 ? null : x.Key, []);

            // Looks up the entry just ensured, using the same 0-to-null mapping, and appends the
            // group's pairs. A key that fails more than once collects all its lines in one entry.
            Commandes_Ratees.FirstOrDefault(y => y.Key == (x.Key == 0 ? null : (long?)x.Key)).Value.AddRange(
   x.Value);
        }
    }

    /// <summary>
    /// Questions à l'utilisateur sur les caractéristiques EDI à renseigner ou non
    /// </summary>
    private async Task GenerateCommandeEDIAsync()
    {
        // IsLoading is raised for the whole run. It is lowered at the end of the method and also
        // before each early return inside the continuations below.
        IsLoading = true;
        //5) (créer la pointure 990000 | avec un prix calculé à chaque traitement de calcul prix) 
        Detail_Commande_ClientItemViewModel ligne_forain_COOP = null;
        // Quantity given to the UD forain line created in the UT/PAL branch.
        var qte_ud = 0.0;
        // Shared across the main loop and the continuations. It becomes the COOP forain line's
        // quantity, and in the UC branch it is subtracted from it.
        var dommages = 0.0;
        // Template tranche built in memory. Its code is 99000002 when the selected tranche is PAL
        // and 99000001 otherwise, and Nb_UT starts at 0 and grows per line in the loop below,
        // which also replaces Frais_Fixes.
        Tranche tranche_UT = new()
        {
            Actif = true,
            Bonifie_Rose = "3",
            Code_Tranche = Code_Tranche.Value.Code_Tranche == "PAL" ? "99000002" : "99000001",
            Frais_Fixes = 40.0,
            Longueur_Standard = "20",
            Nb_Chapeaux_Frise = 0,
            Nb_Rangs = 0,
            Nb_UT = 0,
            Nom = "UT",
            Nom_anglais = "UT",
            Normalise = true,
            Poids_Net = 0,
            Reference_Interne = "UT",
            Surface = 0
        };
        // Rewrites the selected tranche's own code from UT to 99000001, so every later test of
        // Code_Tranche.Value compares against the numeric codes. This changes the shared
        // Code_Tranche.Value object itself, not a copy.
        if (Code_Tranche.Value.Code_Tranche == "UT")
        {
            Code_Tranche.Value.Code_Tranche = "99000001";
        }
        // For PAL the template's code is set to 99000002, the same value the initializer already
        // chose.
        if (Code_Tranche.Value.Code_Tranche == "PAL")
        {
            tranche_UT.Code_Tranche = "99000002";
        }
        // Per-line pass, run in the order of Detail_Commande_Clients. ROS, PAN and GIR lines are
        // recomputed by Update_UVC_Et_Rose from the pallet limits and the selected tranche, and
        // SEC lines are left alone. Any other family, including a line with no Article_Object, is
        // switched to whole packages.
        await (Detail_Commande_Clients.ForEachAsync_Securise(async item =>
        {
            switch (item.Article_Object?.Structure_Parent.Nom)
            {
                case "SEC":
                    break;
                case "ROS":
                    await item.Update_UVC_Et_Rose(MaxLines_Per_Pallet, MaxUts_Per_Tranche, Nombre_Palette_Sol.Value, Code_Tranche.Value, UtilisationsStatistique.Nombre_Unite_Par_Colis);
                    break;
                case "PAN":
                    await item.Update_UVC_Et_Rose(MaxLines_Per_Pallet, MaxUts_Per_Tranche, Nombre_Palette_Sol.Value, Code_Tranche.Value, UtilisationsStatistique.Nombre_Unite_Par_Colis);
                    break;
                case "GIR":
                    await item.Update_UVC_Et_Rose(MaxLines_Per_Pallet, MaxUts_Per_Tranche, Nombre_Palette_Sol.Value, Code_Tranche.Value, UtilisationsStatistique.Nombre_Unite_Par_Colis);
                    break;
                default:
                    // The sales unit is the one labelled exactly "Paquet" when there are more than
                    // 40 stems per package; otherwise it is the first unit whose label contains
                    // "Paquet".
                    if (item.Tiges_Par_Colis > 40)
                    {
                        item.Unite_Vente = ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => x.Libelle == "Paquet")?.Identifiant;
                    }
                    else
                    {
                        item.Unite_Vente = ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => x.Libelle.Contains("Paquet"))?.Identifiant;
                    }
                    // Stems per package are floored to a whole package size, and billed quantity
                    // and quantity become package size times package count. Example: 12.7 stems
                    // and 5 packages give Nombre_Par_Colis 12, Quantite_Facturee 60 and Quantite
                    // 60.
                    item.Nombre_Par_Colis = (int)Math.Floor((double)item.Tiges_Par_Colis);
                    item.Tiges_Par_Colis = (double)item.Nombre_Par_Colis;
                    item.Quantite_Facturee = item.Nombre_Par_Colis * item.Nombre_COLIS;
                    item.Quantite = item.Quantite_Facturee;
                    break;
            }
            // Damages add up over all items, as in the UC branch: AllTypesDamage / 30 × 12 each,
            // for example 15 gives 6.
            dommages += ((item.Article_Object?.AllTypesDamage ?? 0) / 30.0) * 12;
            // Updates the received quantity of the EDI line with the order's DL_N_LIGN for this
            // line's article code. The call is not awaited.
            DataAccessService.Current.Detail_Commande_Client_EDIDataStore.Update_Quantite_Recue_Par_DL_N_LIGN(Commande_EDI_With_Details.Item1.DL_N_LIGN, item.CodeArticle);
            // Reloads the EDI detail rows for the same DL_N_LIGN on every pass, then the sales
            // contract details tied to the first row. Their largest Qte_Facturee drives the UT
            // count below.
            var DCCNE = await DataAccessService.Current.Detail_Commande_Client_EDIDataStore.RequestByArray_DL_N_LignAsync(Commande_EDI_With_Details.Item1.DL_N_LIGN);
            var prix_detail = await DataAccessService.Current.Detail_Contrat_VenteDataStore.RequestByCommande_Client_EDI_DetailAsync(DCCNE.FirstOrDefault().Identifiant);

            // UT growth for codes other than 99000002, with cof as the largest billed quantity.
            // When cof is at least the current Nb_UT, floor(cof / MaxUts_Per_Tranche) is added and
            // the fees become 10 + 0.8 × MaxUts_Per_Tranche; otherwise one UT is added and the
            // fees follow the count. Example: Nb_UT 0, cof 50 and MaxUts_Per_Tranche 20 give Nb_UT
            // 2 and Frais_Fixes 26; a second line with cof 50 takes it to 4.
            if (Code_Tranche.Value.Code_Tranche != "99000002")
            {
                var cof = prix_detail.Max(x => x.Qte_Facturee);
                if (cof >= tranche_UT.Nb_UT)
                {
                    tranche_UT.Nb_UT += (int)Math.Floor(cof / MaxUts_Per_Tranche);
                    tranche_UT.Frais_Fixes = 10.0 + (0.80 * MaxUts_Per_Tranche);
                }
                else
                {
                    tranche_UT.Nb_UT += 1;
                    tranche_UT.Frais_Fixes = 10.0 + (0.80 * tranche_UT.Nb_UT.Value);
                }
            }
            else
            {
                // With code 99000002 each line adds exactly one UT and the fees follow the count.
                // Example: three lines give Nb_UT 3 and Frais_Fixes 10 + 0.8 × 3 = 12.4.
                tranche_UT.Nb_UT += 1;
                tranche_UT.Frais_Fixes = 10.0 + (0.80 * tranche_UT.Nb_UT.Value);
            }
        }));

        // UT/PAL path. It adds a COOP forain line carrying the accumulated damages in cartons and
        // a UD forain line carrying qte_ud, then loads either the first EDI line's sales contract
        // detail or its article and finishes in a continuation that switches on which of the two
        // came back.
        if (Code_Tranche.Value.Code_Tranche == "99000001" || Code_Tranche.Value.Code_Tranche == "99000002")
        {
            //on créé le forain COOP en ajoutant la quantité en deplus.
            //si % de dommages, on en tiens compte aussi
            ligne_forain_COOP = await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle((await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Utilisations.Id_COOP_Forain_For_Selvofen))?.Identifiant);
            ligne_forain_COOP.B_F = "F";
            ligne_forain_COOP.Unite_Vente = Fixed_Resources.Unites_Ventes.FirstOrDefault(x => x.Libelle == "Carton")?.Identifiant;
            ligne_forain_COOP.Quantite = dommages;
            Detail_Commande_Clients.Add(ligne_forain_COOP);


            var ligne_forain_COOP_qte_ud = await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle((await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Utilisations.Id_ForainUDForEDI))?.Identifiant);
            ligne_forain_COOP_qte_ud.B_F = "F";
            ligne_forain_COOP_qte_ud.Quantite = qte_ud;
            // The source is chosen by the first EDI pair. A nonzero sales contract detail
            // identifier loads that detail; otherwise the first EDI line's article is loaded.
            SelvoFen.Extensions.ListExtensions.TryToAdd(Detail_Commande_Clients, ligne_forain_COOP_qte_ud);
            (Commande_EDI_With_Details.Item2.Select(x => x.Item2).FirstOrDefault().Identifiant != 0 ? DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item2).FirstOrDefault().Identifiant).AsEntityTask() :
                DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article).AsEntityTask()
                )
                        .ContinueWith(async task =>
                        {
                            // Dispatch on the runtime type of the loaded entity: a sales contract
                            // detail links the COOP line to the contract, while an article leaves
                            // it without a parent detail.
                            switch (task.Result.OnlyEntity)
                            {
                                // Links the COOP forain line to the first line's sales contract
                                // detail and contract. The detail and contract are taken from the
                                // forChildrenToOptimize lists, the contract object from the store.
                                // It copies the LCLUM flag and resets the quantity to the
                                // accumulated damages.
                                case Vue_Detail_Contrat_Vente_List vue_Detail_Contrat_Vente_List:
                                    var detail_Contrat_Premiere_Ligne = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item2).FirstOrDefault().Identifiant));
                                    var contrat_Vente_Premiere_Ligne = (await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(detail_Contrat_Premiere_Ligne.Contrat_Vente));
                                    ligne_forain_COOP.Detail_Parent = detail_Contrat_Premiere_Ligne.Identifiant;
                                    ligne_forain_COOP.Detail_Contrat = forChildrenToOptimize_List_Detail_Contrat_Vente.FirstOrDefault(d => d.Identifiant == detail_Contrat_Premiere_Ligne.Identifiant);
                                    ligne_forain_COOP.Contrat_Vente = forChildrenToOptimize_List_Contrat_Vente.FirstOrDefault(c => c.Identifiant == detail_Contrat_Premiere_Ligne.Contrat_Vente);
                                    ligne_forain_COOP.Contrat_Vente_Object = contrat_Vente_Premiere_Ligne;
                                    ligne_forain_COOP.LCLUM = Generation_LCLUM == true;
                                    ligne_forain_COOP.Quantite = dommages;

                                    // For codes other than 99000002, the contract details tied to
                                    // the EDI order are reloaded with their articles. Each active
                                    // article, in alphanumeric code order, yields a contract line
                                    // that Affecter_UVC_Et_UT_AsyncAwait places into
                                    // Detail_Commande_Clients using the pallet limits and the
                                    // selected tranche.
                                    if (Code_Tranche.Value.Code_Tranche != "99000002")
                                    {
                                        var Detail_Parents = await DataAccessService.Current.Detail_Contrat_VenteDataStore.RequestByCommande_Client_EDI_DetailAsync(
                                            DataAccessService.Current.Detail_Commande_Client_EDIDataStore.RequestByArray_DL_N_LignAsync(
                                            Commande_EDI_With_Details.Item1.DL_N_LIGN).GetAwaiter().GetResult().FirstOrDefault().Identifiant);

                                        // A null Detail_Parents passes a null array of article
                                        // identifiers to GetViewItemsAsync.
                                        var Articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(
                                            (Detail_Parents == null ? null : Detail_Parents?.Select(x => x.Article).ToArray()));

                                        await Articles.OrderByAlphaNumericIncreasing(x => x.Code_Article).ForEachAsync_Securise(async article =>
                                        {
                                            if (article.Actif == true)
                                            {
                                                //Traiter quantité mixée après logique palette / UC / UVC
                                                await (await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromDetailContratVente(Contrat_Vente.Value, null, article.Identifiant, Client.Value))
                                                .Affecter_UVC_Et_UT_AsyncAwait(Detail_Commande_Clients, MaxLines_Per_Pallet, Nombre_Palette_Sol.Value, Code_Tranche.Value, UtilisationsStatistique.Nombre_Unite_Par_Colis);
                                            }
                                        });

                                        // With LCLUM generation the COOP line's quantity is
                                        // zeroed, and one LCLUM line is added for each parent
                                        // detail whose Traite_LCLUM is set.
                                        if (Generation_LCLUM)
                                        {
                                            ligne_forain_COOP.Quantite = 0;
                                            Detail_Commande_Clients.AddRange(
                                                Detail_Parents.Where(x => x.Traite_LCLUM)?.Select(detaila => Generate_New_Detail_Commande_Lclum(detaila)));
                                        }

                                        // For code 99000001 every line receives the template's UT
                                        // count and tranche code. Lines other than those with a
                                        // null code, 990000 or 995998 are then adjusted and
                                        // repriced with Calcul_Prix_Et_Marge.
                                        if (Code_Tranche.Value.Code_Tranche == "99000001")
                                        {
                                            await Detail_Commande_Clients.ForEachAsync(async m =>
                                            {
                                                m.Nombre_Palettes = tranche_UT.Nb_UT;
                                                m.Code_Tranche = tranche_UT.Code_Tranche;
                                                if ((m.CodeArticle == null || m.CodeArticle == "990000" || m.CodeArticle == "995998") == false)
                                                {
                                                    var Article_force = Fixed_Resources.Unites_Logistique.FirstOrDefault(x => x.Nom == "Force");
                                                    // A line whose logistic unit is the "Force" unit
                                                    // hands its quantity to the COOP forain line and is
                                                    // zeroed. Example: forced lines of 3 and 5 with the
                                                    // COOP line at 6 leave it at 14.
                                                    if (m.Unite_Logistique.MyIdentifier == Article_force.MyIdentifier)
                                                    {
                                                        ligne_forain_COOP.Quantite += m.Quantite;
                                                        m.Quantite = 0;
                                                    }
                                                    else
                                                    {
                                                        // Other lines reload their article. SEC, ROS, PAN
                                                        // and GIR stay as they are; any other family is
                                                        // converted. With a carton-discount logistic unit
                                                        // the package count is the truncated quantity, so
                                                        // 7.9 gives 7, and each package holds one unit.
                                                        var Article_Object = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync((long)m.Article);
                                                        switch (Article_Object.Structure_Parent.Nom)
                                                        {
                                                            case "SEC":
                                                                break;
                                                            case "ROS":
                                                                break;
                                                            case "PAN":
                                                                break;
                                                            case "GIR":
                                                                break;
                                                            default:
                                                                if (m.Unite_Logistique?.Remise_Carton == true)
                                                                {
                                                                    m.Nombre_COLIS = (int)m.Quantite;
                                                                    m.Nombre_Par_Colis = 1;
                                                                }
                                                                else
                                                                {
                                                                    if (Code_Tranche.Value.Code_Tranche == "99000001")
                                                                    {
                                                                        // Above the per-package threshold from
                                                                        // UtilisationsStatistique the unit is "Paquet";
                                                                        // otherwise it is the first unit not labelled
                                                                        // "Paquet". The package size is floored and the
                                                                        // billed quantity recomputed, while Quantite keeps
                                                                        // its value, unlike the first pass.
                                                                        if (m.Tiges_Par_Colis > UtilisationsStatistique.Nombre_Unite_Par_Colis)
                                                                        {
                                                                            m.Unite_Vente = ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => x.Libelle == "Paquet")?.Identifiant;
                                                                        }
                                                                        else
                                                                        {
                                                                            m.Unite_Vente = ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => (bool)(x.Libelle != "Paquet"))?.Identifiant;
                                                                        }
                                                                        m.Nombre_Par_Colis = (int)Math.Floor((double)m.Tiges_Par_Colis);
                                                                        m.Tiges_Par_Colis = m.Nombre_Par_Colis;
                                                                        m.Quantite_Facturee = m.Nombre_Par_Colis * m.Nombre_COLIS;
                                                                    }
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    m.Calcul_Prix_Et_Marge();
                                                }
                                            });
                                        }
                                        if (MaxUts_Per_Pallet_Real != 0 || MaxUts_Per_Pallet_Real != MaxUts_Per_Tranche)
                                        {
                                            // Picks a stored tranche next to the computed UT
                                            // count. The template is added to the Tranche_Select
                                            // results unless already present, the results are
                                            // sorted by Nb_UT, and the entry just before the first
                                            // match becomes the retained tranche, reloaded from
                                            // the store. Example: sorted counts 1, 2, 4, 6 with
                                            // Nb_UT 4 select the tranche with 2.
                                            if (tranche_UT.Nb_UT > 1)
                                            {
                                                Tranche_Select.Default_Reference = default;
                                                await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
                                                Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List(tranche_UT));
                                                var tranches_Obtenues = await Tranche_Select.Result_Search.All_Obtenus((await Tranche_Select.GetKeysAsync())["Nb_UT"], Tranche_Select.Delayer);
                                                var tranches_Triees = tranches_Obtenues.OrderBy(x => x.Nb_UT).ToList();
                                                var tranche_Retenue = tranches_Triees[tranches_Triees.IndexOf(tranches_Triees.FirstOrDefault(x => x.Nb_UT == tranche_UT.Nb_UT)) - 1];
                                                tranche_UT = await DataAccessService.Current.TrancheDataStore.GetViewItemAsync(tranche_Retenue.Identifiant);
                                            }
                                            else if (tranche_UT.Nb_UT == 1)
                                            {
                                                // With a single UT the first entry whose count
                                                // equals 1 is kept as is, and the stored tranche
                                                // with that identifier replaces the template.
                                                Tranche_Select.Default_Reference = default;
                                                await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
                                                Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List(tranche_UT));
                                                var tranches_Obtenues = await Tranche_Select.Result_Search.All_Obtenus((await Tranche_Select.GetKeysAsync())["Nb_UT"], Tranche_Select.Delayer);
                                                var tranches_Triees = tranches_Obtenues.OrderBy(x => x.Nb_UT).ToList();
                                                var tranche_Retenue = tranches_Triees[tranches_Triees.IndexOf(tranches_Triees.FirstOrDefault(x => x.Nb_UT == tranche_UT.Nb_UT))];
                                                tranche_UT = await DataAccessService.Current.TrancheDataStore.GetViewItemAsync(tranche_Retenue.Identifiant);
                                            }
                                            else if (tranche_UT.Nb_UT < 1)
                                            {
                                                //L'utilisateur doit ppalatiser si la tranche est de 99000001 ET qu'il n'a pas prévenu en palettisation sol
                                                if (Code_Tranche.Value.Code_Tranche == "99000001")
                                                {
                                                    // Below one UT, code 99000001 offers to force
                                                    // 100x120 palletization. Yes takes the sorted entry
                                                    // just after the match; no shows a warning, lowers
                                                    // IsLoading and leaves the continuation. Any other
                                                    // code takes the warning path directly.
                                                    if (MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
    "Voulez-vous forcer la palettisation en palette 100x120 ?"))
                                                    {
                                                        Tranche_Select.Default_Reference = default;
                                                        await Tranche_Select.WaitUntilEndOfLoadingAsync(true); Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List(tranche_UT));
                                                        var tranches_Obtenues = await Tranche_Select.Result_Search.All_Obtenus((await Tranche_Select.GetKeysAsync())["Nb_UT"], Tranche_Select.Delayer);
                                                        var tranches_Triees = tranches_Obtenues.OrderBy(x => x.Nb_UT).ToList();
                                                        var tranche_Retenue = tranches_Triees[tranches_Triees.IndexOf(tranches_Triees.FirstOrDefault(x => x.Nb_UT == tranche_UT.Nb_UT)) + 1];
                                                        tranche_UT = await DataAccessService.Current.TrancheDataStore.GetViewItemAsync(tranche_Retenue.Identifiant);
                                                    }
                                                    else
                                                    {
                                                        ShowMessageBoxService(new MessageBoxViewService("Veuillez gérer votre commande EDI et y affecter une tranche UT", true), "Exclamation");
                                                        IsLoading = false;
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    ShowMessageBoxService(new MessageBoxViewService("Veuillez gérer votre commande EDI et y affecter une tranche UT", true), "Exclamation");
                                                    IsLoading = false;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Within the contract case, code 99000002 detaches the
                                        // COOP line from its parent detail and clears its unit,
                                        // base price, margin and unit price before applying the
                                        // first EDI line's article. Its quantity is the damages
                                        // rounded to two decimals, or 1 when they are 0. Example:
                                        // 6.456 gives 6.46, and 0 gives 1.
                                        var article_Premiere_Ligne = (await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article));
                                        ligne_forain_COOP.Detail_Parent = null;
                                        ligne_forain_COOP.Detail_Parent_Object = null;

                                        var Article_Object = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(article_Premiere_Ligne.Identifiant);
                                        ligne_forain_COOP.Quantite = Math.Round(dommages == 0 ? 1 : dommages, 2);
                                        ligne_forain_COOP.Unite_Vente = null;
                                        ligne_forain_COOP.Prix_Base = 0;
                                        ligne_forain_COOP.Marge = 0;
                                        ligne_forain_COOP.Prix_Unitaire = 0;
                                        await ligne_forain_COOP.Article_Object_Changed(Article_Object);

                                        if (Code_Tranche.Value.Code_Tranche == "99000001")
                                        {
                                            await Detail_Commande_Clients.ForEachAsync(async m =>
                                            {
                                                m.Nombre_Palettes = tranche_UT.Nb_UT;
                                                m.Code_Tranche = tranche_UT.Code_Tranche;
                                            });
                                        }
                                    }
                                    break;
                                // When the first EDI line has no sales contract detail, the COOP
                                // line is reset the same way from that line's article, with the
                                // same quantity rule for zero damages.
                                case Vue_Article_List vue_Article_List:

                                    ligne_forain_COOP.Detail_Parent = null;
                                    ligne_forain_COOP.Detail_Parent_Object = null;

                                    var Article_Objects = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync((long)Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article);
                                    ligne_forain_COOP.Quantite = Math.Round(dommages == 0 ? 1 : dommages, 2);
                                    ligne_forain_COOP.Unite_Vente = null;
                                    ligne_forain_COOP.Prix_Base = 0;
                                    ligne_forain_COOP.Marge = 0;
                                    ligne_forain_COOP.Prix_Unitaire = 0;
                                    await ligne_forain_COOP.Article_Object_Changed(Article_Objects);

                                    if (Code_Tranche.Value.Code_Tranche == "99000001")
                                    {
                                        await Detail_Commande_Clients.ForEachAsync(async m =>
                                        {
                                            m.Nombre_Palettes = tranche_UT.Nb_UT;
                                            m.Code_Tranche = tranche_UT.Code_Tranche;
                                        });
                                    }
                                    break;
                            }
                        });
        }
        else if (Code_Tranche.Value.MyIdentifier == "UC")
        {
            // UC path. A ground tranche "SOL" of one UT, 120 by 80 with fixed fees of 40, is added
            // to the Tranche_Select results unless present, and after a second load wait the first
            // result by Nb_UT becomes the tranche for the UC forain line.
            Vue_Tranche_List UC_Tranche_Vue = null;

            await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
            Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List
            {
                Code_Tranche = "SOL",
                Nb_UT = 1,
                Nom = "SOL",
                Poids_Net = 0,
                Nom_Anglais = "Ground",
                Reference_Interne = "SOL",
                Actif = true,
                Bonifie_Rose = "3",
                Deduit_Voiture = false,
                Frais_Fixes = 40,
                Hauteur = 2500,
                Longueur = 120,
                Longueur_Standard = "20",
                MyIdentifier = "SOL",
                MyTypeName = "Vue_Tranche_List",
                Nb_Chapeaux_Frise = 0,
                Nb_Rangs = 0,
                Normalise = true,
                Largeur = 80,
                Surface = 0
            });
            await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
            UC_Tranche_Vue = Tranche_Select.Result_Search.First_Obtenus(Tranche_Select.GetKeys()["Nb_UT"], Tranche_Select.Delayer);

            // The UC forain line is created from Id_ForainUCForEDI with no quantity, no UVC per
            // package and the "Carton" unit. It is added before the loop below, so that loop also
            // processes it.
            var ligne_forain_COOP_UC = await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle((await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Utilisations.Id_ForainUCForEDI))?.Identifiant);
            ligne_forain_COOP_UC.B_F = "F";
            ligne_forain_COOP_UC.Code_Tranche = UC_Tranche_Vue.Code_Tranche;
            ligne_forain_COOP_UC.Nombre_Palettes = UC_Tranche_Vue.Nb_UT;
            ligne_forain_COOP_UC.Quantite = 0;
            ligne_forain_COOP_UC.Nombre_UVC_Par_Colis = null;
            ligne_forain_COOP_UC.Unite_Vente = Fixed_Resources.Unites_Ventes.FirstOrDefault(x => x.Libelle == "Carton")?.Identifiant;
            SelvoFen.Extensions.ListExtensions.TryToAdd(Detail_Commande_Clients, ligne_forain_COOP_UC);
            //pour chaque UT

            await Detail_Commande_Clients.ForEachAsync_Securise(async item =>
            {
                // Each line's article is reloaded here and decides the conversion; the damage sum
                // below reads the line's own Article_Object instead.
                var Article_Object = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(item.Article);
                if (Article_Object != null)
                {
                    switch (Article_Object?.Structure_Parent.Nom)
                    {
                        case "SEC"
                            : break;
                        // ROS, PAN and GIR lines take their UVC per package as package size, drop
                        // the stem count, and divide the EDI quantity by the UVC count. Example:
                        // Quantite_EDI 120 with 24 UVC per package becomes 5.
                        case "ROS"
                            : item.Nombre_Par_Colis = item.Nombre_UVC_Par_Colis; item.Tiges_Par_Colis = 0; item.Quantite_EDI /= (double)(int)item.Nombre_UVC_Par_Colis; break;
                        case "PAN"
                            : item.Nombre_Par_Colis = item.Nombre_UVC_Par_Colis; item.Tiges_Par_Colis = 0; item.Quantite_EDI /= (double)(int)item.Nombre_UVC_Par_Colis; break;
                        case "GIR"
                            : item.Nombre_Par_Colis = item.Nombre_UVC_Par_Colis; item.Tiges_Par_Colis = 0; item.Quantite_EDI /= (double)(int)item.Nombre_UVC_Par_Colis; break;
                        // Other families use the same whole-package conversion as the UT/PAL loop,
                        // but the threshold for the exact "Paquet" unit is
                        // UtilisationsStatistique.Nombre_Unite_Par_Colis instead of 40.
                        default
                            : item.Unite_Vente = (double)item.Tiges_Par_Colis > (int)UtilisationsStatistique.Nombre_Unite_Par_Colis ? ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => x.Libelle == "Paquet")?.Identifiant : ComboBoxResourcesService.Unites_Ventes.FirstOrDefault(x => x.Libelle.Contains("Paquet"))?.Identifiant; item.Nombre_Par_Colis = (int)Math.Floor((double)item.Tiges_Par_Colis); item.Tiges_Par_Colis = (double)item.Nombre_Par_Colis; item.Quantite_Facturee = item.Nombre_Par_Colis * item.Nombre_COLIS; item.Quantite = item.Quantite_Facturee; break;
                    }
                }
                // Damages accumulate over all items here, as in the UT/PAL branch.
                dommages += ((item.Article_Object?.AllTypesDamage ?? 0) / 30) * 12;
                // Any line with code 990000 or 995998 resets the UC forain line's quantity to 0
                // when that line is reached.
                switch (item.CodeArticle)
                {
                    case "990000": ligne_forain_COOP_UC.Quantite = 0; break;
                    case "995998": ligne_forain_COOP_UC.Quantite = 0; break;
                }
            });

            (Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article != 0 ? DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item2).FirstOrDefault().Identifiant).AsEntityTask() :
                DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article).AsEntityTask()
                )
                        .ContinueWith(async task =>
                        {
                            // The source is chosen by whether the first EDI line's article is
                            // nonzero. A sales contract detail makes the forain line follow the
                            // contract; an article applies the article-only reset.
                            switch (task.Result.OnlyEntity)
                            {
                                case Vue_Detail_Contrat_Vente_List vue_Detail_Contrat_Vente_List:
                                    var detail_Contrat_Premiere_Ligne = (await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item2).FirstOrDefault().Identifiant));
                                    var contrat_Vente_Premiere_Ligne = (await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(detail_Contrat_Premiere_Ligne.Contrat_Vente));
                                    ligne_forain_COOP.Detail_Parent = detail_Contrat_Premiere_Ligne.Identifiant;
                                    ligne_forain_COOP.Detail_Contrat = forChildrenToOptimize_List_Detail_Contrat_Vente.FirstOrDefault(d => d.Identifiant == detail_Contrat_Premiere_Ligne.Identifiant);
                                    ligne_forain_COOP.Contrat_Vente = forChildrenToOptimize_List_Contrat_Vente.FirstOrDefault(c => c.Identifiant == detail_Contrat_Premiere_Ligne.Contrat_Vente);
                                    ligne_forain_COOP.Contrat_Vente_Object = contrat_Vente_Premiere_Ligne;
                                    // Damages are taken off the COOP line's quantity, but a
                                    // remainder from 0 up to just under 1 is raised to 1. Example:
                                    // 6.5 with damages 6 gives 1, and 10 with damages 6 gives 4.
                                    if (ligne_forain_COOP.Quantite - dommages < 1 && ligne_forain_COOP.Quantite - dommages >= 0)
                                    {
                                        ligne_forain_COOP.Quantite = 1;
                                    }
                                    else
                                    {
                                        ligne_forain_COOP.Quantite -= dommages;
                                    }

                                    // For code 99000002 the active parent articles are placed as
                                    // in the UT/PAL path. Then the ground tranche is ensured in
                                    // the results and read back as Tranche_Temp, and a contract
                                    // line with no article is placed with zero ground pallets and
                                    // no tranche.
                                    if (Code_Tranche.Value.Code_Tranche == "99000002")
                                    {
                                        var Detail_Parents = await DataAccessService.Current.Detail_Contrat_VenteDataStore.RequestByCommande_Client_EDI_DetailAsync(
                                            DataAccessService.Current.Detail_Commande_Client_EDIDataStore.RequestByArray_DL_N_LignAsync(
                                            Commande_EDI_With_Details.Item1.DL_N_LIGN).GetAwaiter().GetResult().FirstOrDefault().Identifiant);

                                        var Articles = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(
                                            Detail_Parents == null ? null : Detail_Parents?.Select(x => x.Article).ToArray());

                                        await Articles.OrderByAlphaNumericIncreasing(x => x.Code_Article).ForEachAsync_Securise(async article =>
                                        {
                                            if (article.Actif == true)
                                            {
                                                //Traiter quantité mixée après logique palette / UC / UVC
                                                await (await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromDetailContratVente(Contrat_Vente.Value, null, article.Identifiant, Client.Value))
                                                .Affecter_UVC_Et_UT_AsyncAwait(Detail_Commande_Clients, MaxLines_Per_Pallet, Nombre_Palette_Sol.Value, Code_Tranche.Value, UtilisationsStatistique.Nombre_Unite_Par_Colis);
                                            }
                                        });

                                        Vue_Tranche_List Tranche_Temp = null;

                                        await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
                                        Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List
                                        {
                                            Code_Tranche = "SOL",
                                            Nb_UT = 1,
                                            Nom = "SOL",
                                            Poids_Net = 0,
                                            Nom_Anglais = "Ground",
                                            Reference_Interne = "SOL",
                                            Actif = true,
                                            Bonifie_Rose = "3",
                                            Deduit_Voiture = false,
                                            Frais_Fixes = 40,
                                            Hauteur = 2500,
                                            Longueur = 120,
                                            Longueur_Standard = "20",
                                            MyIdentifier = "SOL",
                                            MyTypeName = "Vue_Tranche_List",
                                            Nb_Chapeaux_Frise = 0,
                                            Nb_Rangs = 0,
                                            Normalise = true,
                                            Largeur = 80,
                                            Surface = 0
                                        });
                                        await Tranche_Select.WaitUntilEndOfLoadingAsync(true);
                                        Tranche_Temp = Tranche_Select.Result_Search.First_Obtenus(Tranche_Select.GetKeys()["Nb_UT"], Tranche_Select.Delayer);

                                        await (await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromDetailContratVente(Contrat_Vente.Value, null, null, Client.Value))
.Affecter_UVC_Et_UT_AsyncAwait(Detail_Commande_Clients, MaxLines_Per_Pallet, 0, null, UtilisationsStatistique.Nombre_Unite_Par_Colis);

                                        // With LCLUM generation the COOP quantity is zeroed and
                                        // one LCLUM line is added per parent detail flagged
                                        // Traite_LCLUM, as in the UT/PAL path.
                                        if (Generation_LCLUM)
                                        {
                                            ligne_forain_COOP.Quantite = 0;
                                            Detail_Commande_Clients.AddRange(
                                                Detail_Parents.Where(x => x.Traite_LCLUM)?.Select(detaila => Generate_New_Detail_Commande_Lclum(detaila)));
                                        }

                                        switch (Code_Tranche.Value.Code_Tranche)
                                        {
                                            case "99000001":
                                                await Detail_Commande_Clients.ForEachAsync(async m =>
                                                {
                                                    m.Nombre_Palettes = tranche_UT.Nb_UT;
                                                    m.Code_Tranche = tranche_UT.Code_Tranche;
                                                });
                                                break;

                                            case "99000002":
                                                // With at most 24 ground pallets the UC tranche's
                                                // fees become 30 and each line's pallet count comes
                                                // from its packages divided by 3. At least 6 gives
                                                // 6, at least 4 gives 4, and anything lower gives 6
                                                // plus a warning, shown once per such line. Example:
                                                // 21 packages give 6, 12 give 4, and 6 give 6 with
                                                // the warning.
                                                switch (Nombre_Palette_Sol.Value)
                                                {
                                                     //<=24 cadencer par 6 dans sol (groupage par 4 donc(1500*1000 ou 1000*1200 ou 1200*800) et 3213 en UVC
                                                     //6 à 24 cadencer par 4 dans sol (forcé en 120*100 si 6 ou <6) 1500x1000
                                                    case <= 24: UC_Tranche_Vue.Frais_Fixes = 30;
                                                        Detail_Commande_Clients.ForEach(async x =>
                                                        {
                                                            if (x.Nombre_COLIS / 3 >= 6)
                                                            {
                                                                x.Nombre_Palettes = 6;
                                                            }
                                                            else
                                                            {
                                                                if (x.Nombre_COLIS / 3 >= 4)
                                                                {
                                                                    x.Nombre_Palettes = 4;
                                                                }
                                                                else
                                                                {
                                                                    x.Nombre_Palettes = 6;
                                                                    ShowMessageBoxService(new MessageBoxViewService("Forçage sol (4) requis pour les UC mixtes et mêmes conditions de départ 6x3(prix)", true), "Exclamation");
                                                                }
                                                            }
                                                        });
                                                        break;
                                                    // Above 24 ground pallets only the fees change;
                                                    // pallet counts are left as they are.
                                                    default: UC_Tranche_Vue.Frais_Fixes = 30; break;
                                                }
                                                // The UT count is the ceiling of the summed pallet
                                                // counts, since multiplying by 3 and dividing by 3
                                                // cancel out. Example: lines with 6 and 4 pallets
                                                // give 10, which is also copied to the UC forain
                                                // line.
                                                Tranche_Temp.Nb_UT = (int)Math.Ceiling((Detail_Commande_Clients.Sum(x => (double?)x.Nombre_Palettes * 3) ?? 0) / 3);
                                                ligne_forain_COOP_UC.Nombre_Palettes = Tranche_Temp.Nb_UT;
                                                // Assigns each line's tranche code. Up to 24 ground
                                                // pallets, lengths 120, 100 and 150 map to the three
                                                // SOL formats. Above that, lines whose article
                                                // IsAPDF reports true take the code of the single
                                                // Colis_De_Tete_UC entry, and SingleOrDefault throws
                                                // if that collection holds more than one. Other
                                                // lines map length 120 or 150 to the UC formats, and
                                                // any other length keeps its code.
                                                await Detail_Commande_Clients.ForEachAsync(async x =>
                                                {
                                                    switch (Nombre_Palette_Sol.Value)
                                                    {
                                                        case <= 24:
                                                            switch (x.Tranche_Object.Longueur)
                                                            {
                                                                case 120: x.Code_Tranche = "SOL-1200-800"; break;
                                                                case 100: x.Code_Tranche = "SOL-1200-1000"; break;
                                                                case 150: x.Code_Tranche = "SOL-1500-1000"; break;
                                                            }
                                                            break;
                                                        default:
                                                            switch (await IsAPDF(x.Code_Article))
                                                            {
                                                                case true:
                                                                    x.Code_Tranche = Colis_De_Tete_UC.SingleOrDefault().Code_Tranche;
                                                                    break;
                                                                default:
                                                                    switch (x.Tranche_Object.Longueur)
                                                                    {
                                                                        case 120: x.Code_Tranche = "UC-120-120"; break;
                                                                        case 150: x.Code_Tranche = "UC-120-150"; break;
                                                                    }
                                                                    break;
                                                            }
                                                            break;
                                                    }
                                                });
                                                break;
                                        }

                                        if (MaxUts_Per_Pallet_Real != 0 || MaxUts_Per_Pallet_Real != MaxUts_Per_Tranche)
                                        {
                                            // Same neighbor choice as the UT/PAL path, applied to
                                            // Tranche_Temp. Above one UT the sorted entry before
                                            // the first match is kept; with exactly one UT the
                                            // match itself is kept, and the stored tranche
                                            // replaces Tranche_Temp.
                                            if (Tranche_Temp.Nb_UT > 1)
                                            {
                                                Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List(Tranche_Temp));
                                                var tranches_Obtenues = await Tranche_Select.Result_Search.All_Obtenus((await Tranche_Select.GetKeysAsync())["Nb_UT"], Tranche_Select.Delayer);
                                                var tranches_Triees = tranches_Obtenues.OrderBy(x => x.Nb_UT).ToList();
                                                var tranche_Retenue = tranches_Triees[tranches_Triees.IndexOf(tranches_Triees.FirstOrDefault(x => x.Nb_UT == Tranche_Temp.Nb_UT)) - 1];
                                                Tranche_Temp = await DataAccessService.Current.TrancheDataStore.GetViewItemAsync(tranche_Retenue.Identifiant);
                                            }
                                            else if (Tranche_Temp.Nb_UT == 1)
                                            {
                                                Tranche_Select.Result_Search.Add_WithExistenceCondition(new Vue_Tranche_List(Tranche_Temp));
                                                var tranches_Obtenues = await Tranche_Select.Result_Search.All_Obtenus((await Tranche_Select.GetKeysAsync())["Nb_UT"], Tranche_Select.Delayer);
                                                var tranches_Triees = tranches_Obtenues.OrderBy(x => x.Nb_UT).ToList();
                                                var tranche_Retenue = tranches_Triees[tranches_Triees.IndexOf(tranches_Triees.FirstOrDefault(x => x.Nb_UT == Tranche_Temp.Nb_UT))];
                                                Tranche_Temp = await DataAccessService.Current.TrancheDataStore.GetViewItemAsync(tranche_Retenue.Identifiant);
                                            }
                                            else if (Tranche_Temp.Nb_UT < 1)
                                            {
                                                // Below one UT with code 99000002, the ground
                                                // tranche from Fixed_Resources is used, and every
                                                // entry in the Tranche_Select results is overwritten
                                                // with the fixed supplier-account values and one UT.
                                                // Other codes show a message, lower IsLoading and
                                                // leave the continuation.
                                                if (Code_Tranche.Value.Code_Tranche == "99000002")
                                                {
                                                    //par défaut SOL
                                                    Tranche_Temp = Fixed_Resources.Tranches.FirstOrDefault(x => x.MyIdentifier == "SOL");
                                                    await Tranche_Select.Result_Search.ForEachAsync(async x =>
                                                    {
                                                        x.Bonifie_Rose = "5";
                                                        x.Code_Tranche = "COMPTE_FOURNISSEUR_TRU_SOLROND";
                                                        x.Nb_UT = 1;
                                                        x.Nom = "Cpte Fournisseur Fentario - SOL ROND";
                                                        x.Poids_Net = null;
                                                        x.Reference_Interne = "COMPTE_FOURNISSEUR_TRU_SOLROND";
                                                        x.Surface = null;
                                                    });
                                                }
                                                else
                                                {
                                                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse("Vous n'avez pas saisi de nombre de palettes ou la commande insuffisante. Veuillez faire l'ajustement manuellement.");
                                                    IsLoading = false;
                                                    return;
                                                }
                                            }

                                            // Reached after a tranche has been settled: every line
                                            // takes Tranche_Temp's UT count and tranche code.
                                            await Detail_Commande_Clients.ForEachAsync(async m =>
                                            {
                                                m.Nombre_Palettes = Tranche_Temp.Nb_UT;
                                                m.Code_Tranche = Tranche_Temp.Code_Tranche;
                                            });
                                        }
                                    }
                                    else
                                    {
                                        // For codes other than 99000002 the COOP line gets the
                                        // article-only reset, with quantity 1 when damages are 0,
                                        // and every line takes the template tranche's count and
                                        // code.
                                        var article_Premiere_Ligne = (await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article));
                                        ligne_forain_COOP.Detail_Parent = null;
                                        ligne_forain_COOP.Detail_Parent_Object = null;

                                        var Article_Object = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync(article_Premiere_Ligne.Identifiant);
                                        ligne_forain_COOP.Quantite = Math.Round(dommages == 0 ? 1 : dommages, 2);
                                        ligne_forain_COOP.Unite_Vente = null;
                                        ligne_forain_COOP.Prix_Base = 0;
                                        ligne_forain_COOP.Marge = 0;
                                        ligne_forain_COOP.Prix_Unitaire = 0;

                                        await ligne_forain_COOP.Article_Object_Changed(Article_Object);

                                        await Detail_Commande_Clients.ForEachAsync(async m =>
                                        {
                                            m.Nombre_Palettes = tranche_UT.Nb_UT;
                                            m.Code_Tranche = tranche_UT.Code_Tranche;
                                        });
                                    }
                                    break;
                                // When the first EDI line has no sales contract detail, the COOP
                                // line is reset from that line's article, and every line takes the
                                // template tranche's count and code.
                                case Vue_Article_List vue_Article_List:
                                    ligne_forain_COOP.Detail_Parent = null;
                                    ligne_forain_COOP.Detail_Parent_Object = null;

                                    var Article_Object_2 = await DataAccessService.Current.ArticleDataStore.GetViewItemAsync((long)Commande_EDI_With_Details.Item2.Select(x => x.Item1).FirstOrDefault().Article);

                                    ligne_forain_COOP.Quantite = Math.Round(dommages == 0 ? 1 : dommages, 2);
                                    ligne_forain_COOP.Unite_Vente = null;
                                    ligne_forain_COOP.Prix_Base = 0;
                                    ligne_forain_COOP.Marge = 0;
                                    ligne_forain_COOP.Prix_Unitaire = 0;

                                    await ligne_forain_COOP.Article_Object_Changed(Article_Object_2);

                                    await Detail_Commande_Clients.ForEachAsync(async m =>
                                    {
                                        m.Nombre_Palettes = tranche_UT.Nb_UT;
                                        m.Code_Tranche = tranche_UT.Code_Tranche;
                                    });
                                    break;
                            }
                        });
        }
        // Final pricing for every line except code 990000. The labour-cost percentage comes from
        // ImportEdi.EDI_And_Forain_CMO, defaulting to 6. The base price moves from the old unit
        // price to the new one, the unit price then equals the base with a zero margin, and the
        // line is flagged EDI.
        await (Detail_Commande_Clients.ForEachAsync_Securise(async ligne =>
        {
            if (ligne.CodeArticle != "990000")
            {
                await ligne.Update_Prix_Base_Cout_Main_Oeuvre_AvecPourcentageCMO(oldvalue_Prix: ligne.Prix_Unitaire, newvalue_Prix: ligne.Prix_Base, CMO: ImportEdi.EDI_And_Forain_CMO ?? 6);
                ligne.Prix_Unitaire = ligne.Prix_Base;
                ligne.Marge = .0;
                ligne.EDI = true;
            }
        }));
        // The COOP line exists only when the UT/PAL branch ran, hence the null-conditional call to
        // price it.
        ligne_forain_COOP?.Calcul_Prix_Et_Marge();
        // The ground pallet count is reset after generation, which also clears the filters in
        // IsTrancheAllowed and the two pallet comparisons below.
        Nombre_Palette_Sol.Value = 0;
        IsLoading = false;
    }
    private async Task GenerateCommandeDonAsync()
    {
        // Pre-fills a donation order: a fixed depot and client selection, today's order and
        // delivery dates, and one zero-priced line per entry of Details_Commande_Don.
        IsLoading = true;
        Depot.Value = List_Depot.GetMySelectedItem(2);
        // Polls every 50 ms until List_Client holds at least one item, since the client selection
        // below picks from that list.
        while (!(List_Client.Items.Any() == true)) { await Task.Delay(50); }
        Client.Value = List_Client.GetMySelectedItem(847);
        Date_Commande.Value = DateTime.Today;
        Date_Livraison.Value=DateTime.Today;

        // Creates one line per donation entry from its article (Item1). Entries with the same
        // article produce separate lines.
        await Details_Commande_Don.ForEachAsync_Securise(async dcd =>
        {
            Detail_Commande_Clients.Add(
                await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle(dcd.Item1.Identifiant));
        });
        // Each line's quantity is the Item2 of the first donation entry with the same article, and
        // prices and total are zeroed. Example: two entries for one article with 10 and 5 give two
        // lines that both hold 10.
        await Detail_Commande_Clients.ForEachAsync_Securise(async dcc =>
        {
            dcc.Quantite = Details_Commande_Don.FirstOrDefault(dcd => dcd.Item1.Identifiant == dcc.Article).Item2;
            dcc.Prix_Unitaire = 0;
            dcc.Prix_Base = 0;
            dcc.Total = 0;
        });
        Nombre_Palette_Sol.Value = 0;
        IsLoading = false;
    }
    private async Task AlerteCommandeEchantillon(Vue_Commande_Client_List cde, int typesave)
    {
        // Acts only when Commande_Interne is true. A typesave of 1 or less cancels and saves the
        // order, and a typesave of exactly 1 also disables the sales contract detail selected in
        // Detail_Contrat_Vente. Higher values only show a message.
        switch (cde.Commande_Interne)
        {
            case true:
                switch (typesave <=1)
                {
                    case true: cde.Annule=true;
                        await DataAccessService.Current.Commande_ClientDataStore.AddOrUpdateAsync(cde);
                        switch (typesave)
                        {
                            case 1: await ((await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync((long)Detail_Contrat_Vente.Value))?.OnlyEntity as Detail_Contrat_Vente).DisableAsync();
                                break;
                        }
                        break;
                    default:
                        // Finds the TypeDon name whose numeric value equals Commande_Interne_Type.
                        // "Financier" gets the regularisation sentence, any other name gets the
                        // deviation-tracking sentence, and no match leaves the text empty.
                        string strech_don = Enum.GetNames(typeof(TypeDon)).FirstOrDefault(x => (int)Enum.Parse(typeof(TypeDon), x) == cde.Commande_Interne_Type) is string Stretch && Stretch != null ? $"Cette commande pourrait le cas échéant {(Stretch == "Financier" ? "être converti automatiquement en commande de régularisation client" : "s'affranchir des suivis d'écarts types nécessités pour les dons")}." : string.Empty;
                        // The message ends with the summed quantity of all lines.
                        MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Cette commande est interne.{Environment.NewLine}" +
                            $"{strech_don}{Environment.NewLine}{Environment.NewLine}" +
                            $"{Detail_Commande_Clients.Sum(z=>z.Quantite)} tiges référencées. (dons ≈ 500 tiges)");
                        break;
                } 
                break;
        }
    }

    private bool IsChildOfSelectedDetail(Detail_Commande_ClientItemViewModel x)
    {
        // Without a parent object, a line counts as a child when its Detail_Parent equals this
        // order's Identifiant value. With a parent object, that object has to be the currently
        // selected line, compared by reference.
        if (x.Detail_Parent_Object == null)
        {
            return x.Detail_Parent == Identifiant.Value;
        }
        else
        {
            return x.Detail_Parent_Object ==
                Detail_Commande_Clients_Selected;
        }
    }

    private void RemoveDetail(Detail_Commande_ClientItemViewModel x)
    {
        // Hands the line and Detail_Commande_Clients_Removed to TryToRemove.
        Detail_Commande_Clients.TryToRemove(x, Detail_Commande_Clients_Removed);
    }

    private async Task AddDetailFromContratVenteAsync(SelectableObject<Vue_Detail_Contrat_Vente_List_Light> detail_selected)
    {
        // Builds a line from the selected sales contract detail with its contract, identifier,
        // article and the current client. A null Item passes nulls, and any exception is
        // swallowed, so nothing is added when generation fails.
        try
        {
            Detail_Commande_Clients.TryToAdd((await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromDetailContratVente
                 (detail_selected.Item?.Contrat_Vente, detail_selected.Item?.Identifiant, detail_selected?.Item?.Article, Client?.Value)));

        }
        catch (Exception)
        {
        }
    }

    private async Task AddDetailFromArticleAsync(SelectableObject<Vue_Article_List_Light> article_selected)
    {
        // Item must be non-null, because its identifier is read directly to create the line.
        Detail_Commande_Clients.TryToAdd(
            await Detail_Commande_ClientItemViewModel.Generate_NewLine_FromArticle(article_selected.Item.Identifiant));
    }

    private bool IsAdresseLivraisonEDI(Vue_Adresse_Entreprise_List ae)
    {
        // An address matches when its EDI GLN equals the end-client UC GLN, or the DP recipient
        // GLN when the UC GLN is null.
        return ae.EDI_GLN == (Commande_EDI_With_Details.Item1.GLN_UC_ClientFinal ?? Commande_EDI_With_Details.Item1.GLN_DP_Destinataire);

    }
    private bool IsAdresseFacturationEDI(Vue_Adresse_Entreprise_List ae)
    {
        // An address matches as the billing address when its EDI GLN equals the EDI order's
        // invoice-to GLN.
        return ae.EDI_GLN == Commande_EDI_With_Details.Item1.GLN_IV_FactureA;
    }
    private bool IsTrancheAllowed(Vue_Tranche_List x)
    {
        // When a ground pallet count is set (a null property or value counts as 0), tranches with
        // zero UT are excluded; otherwise every tranche is allowed.
        if ((Nombre_Palette_Sol?.Value ?? 0) != 0)
        {
            return x.Nb_UT != 0;
        }
        else
        {
            return true;
        }
    }
    private bool IsTrancheWithinPalettes(Vue_Tranche_List t)
    {
        // Both pallet comparisons are inclusive, so a tranche whose UT count equals the pallet
        // count satisfies both. Example: with 4 pallets, Nb_UT 4 passes both, 2 passes only this
        // one, and 6 only the next. A null Nb_UT fails both.
        return t.Nb_UT <= (Nombre_Palette_Sol?.Value ?? 0);
    }
    private bool IsTrancheBeyondPalettes(Vue_Tranche_List t)
    {
        return t.Nb_UT >= (Nombre_Palette_Sol?.Value ?? 0);
    }
    #endregion
}
