/*
 * Validates the quantity typed on a customer order line, collects every warning into one text and
 * shows it in a single dialog at the end. RecalculateInformations stops at once when the line is
 * in rupture or has no parent order. When the order has donation lines, it only zeroes the prices.
 * Otherwise it checks, in turn, the quantity already prepared, the contract balance, fractional
 * cartons, lines without an article and the campaign reservation. For non-direct depots it then
 * checks stock on the departure date, which may offer a substitute article or push EDI lines into
 * rupture. Each failed check rebuilds the IsValidDetail tuple with Item1 false and carries Item2
 * through unchanged. The branch ends by calling RecalculateTotal, LoadArticlesEnfants and the
 * bypass service, then clears the order's IsLoading flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using Telerik.Windows;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Detail_Commande_ClientItemViewModel : BaseDetailItemViewModel<Vue_Detail_Commande_Client_List, Detail_Commande_Client>
    {
        /// <summary>
        /// The parameter quantite drives the prepared, contract, stock and rupture checks. The
        /// campaign reservation check further down reads the Quantite property instead.
        /// </summary>
        protected async Task RecalculateInformations(double quantite)
        {
            // Leaves IsValidDetail and the totals untouched in this case, and every later step
            // dereferences myCommande_Client.
            if (Rupture || myCommande_Client == null)
            {
                return;
            }

            // A null Export value counts as false through GetValueOrDefault. Export orders force
            // Bulletin_Analyse to true, and nothing here sets it back to false.
            if ((myCommande_Client?.Export.Value).GetValueOrDefault())
            {
                Bulletin_Analyse = true;
            }

            // The check is "!= true", so a null donation list also enters this branch.
            if (myCommande_Client?.Details_Commande_Don?.Any() != true)
            {
                // The flag is raised for the whole check sequence and lowered only at the end of
                // this branch.
                myCommande_Client.IsLoading = true;
                var messages = string.Empty;
                var securite = SecurityService.Current.GetSecurity(SecurityKeys.CommandeClient);
                // Resets the line to valid with an empty message, so results from an earlier
                // recalculation do not linger. Item2 is carried through every rebuild of the
                // tuple.
                IsValidDetail = new Tuple<bool?, bool?, string>(true, IsValidDetail?.Item2, string.Empty);
                var details_prep_cout = await DataAccessService.Current.Preparation_ContenuDataStore.GetItemsOfDetail_Commande_ClientAsync(Identifiant);

                // A null result from the store counts as nothing prepared. For example,
                // preparations of 4 and 6 give 10, so entering 8 fails.
                double quantite_preparee = details_prep_cout?.Sum(prepa => prepa.Quantite) ?? 0;

                if (!Rupture)
                {
                    // The comparison is strict, so a quantity equal to the prepared amount passes.
                    if (quantite < quantite_preparee)
                    {
                        messages += $"La quantité saisie pour l'article {this.Detail_Contrat?.Code_Article} est inferieure à la quantité déjà préparée ({quantite_preparee}) sur cette ligne.";
                        IsValidDetail = new Tuple<bool?, bool?, string>(false, IsValidDetail?.Item2, messages);
                    }

                    // A null Detail_Contrat makes the comparison null, which is not greater than
                    // 0, so the contract check is skipped. Contract lines with a zero quantity are
                    // skipped too.
                    if (Detail_Contrat?.Quantite > 0)
                    {
                        var detail_contrat_vente_list = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetViewItemAsync(Detail_Contrat?.Identifiant);

                        // Qte_initiale is added back so the line's own earlier quantity counts as
                        // available. For example, a remaining 20 plus an initial 5 gives 25:
                        // entering 25 passes and 26 fails.
                        var qte_dispo = detail_contrat_vente_list.Qte_Restante_Resa + (Qte_initiale ?? 0);
                        if (quantite > qte_dispo)
                        {
                            messages += $"La quantité saisie pour l'article {this.Detail_Contrat.Code_Article} est superieur à la quantité restante ({qte_dispo}) sur le contrat {this.Detail_Contrat.MappedInformation_Contrat_Vente}";
                            // The tuple stores the whole accumulated message text, not just this
                            // check's text.
                            IsValidDetail = new Tuple<bool?, bool?, string>(false, IsValidDetail.Item2, messages);
                        }
                    }
                }
                else
                {
                    IsValidDetail = new Tuple<bool?, bool?, string>(true, IsValidDetail.Item2, string.Empty);
                }

                // A null unit flag counts as true, so the fractional-carton check runs unless the
                // flag is explicitly false.
                if (this.MappedInformation_Unite_Vente_KG_Litre.GetValueOrDefault(true))
                {
                    // A non-zero remainder modulo 1 means a fractional carton count; for example,
                    // 2.5 % 1 is 0.5. The article identifiers listed below are exempt from this
                    // check.
                    if ((Quantite_Colis % 1) != 0 &&
                        Article != 154 &&
                        Article != 741 &&
                        Article != 153 &&
                        Article != 56 &&
                        Article != 32802 &&
                        Article != 16236 &&
                        Article != 775
                    )
                    {
                        // The prompt is skipped for the depot with identifier 2 and for depots
                        // flagged IsDon.
                        if (this.myCommande_Client?.Depot?.Value?.Identifiant != 2)
                        {
                            if (this.myCommande_Client?.Depot?.Value?.IsDon != true)
                            {
                                // The user may accept a fractional carton count. The answer itself
                                // becomes the validity flag, so "No" sets it to false and "Yes"
                                // sets it to true, unless an earlier check already set it to
                                // false.
                                var response = MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"Article {this.Code_Article} . La quantité en colis doit être un nombre entier, Voulez vous quand même valider?");
                                var precedent = this.IsValidDetail;
                                // The carton text is written to Item3 even when the user answers
                                // yes. It replaces Item3 unless an earlier check already failed,
                                // in which case it is appended on a new line.
                                this.IsValidDetail = new Tuple<bool?, bool?, string>(precedent?.Item1 == false ? false : response, precedent?.Item2, precedent?.Item1 == false ? $"{precedent.Item3}{Environment.NewLine}Article {this.Code_Article} . La quantité en colis doit être un nombre entier" : $"Article {this.Code_Article} . La quantité en colis doit être un nombre entier");
                            }
                        }
                    }
                }

                // A line with neither an article code nor a temporary code is invalid only when
                // its carton count is above 1. A count of exactly 1 passes.
                if (this.Code_Article == null && this.Code_Article_Temp == null && this.Quantite_Colis > 1)
                {
                    // Item3 is overwritten with this text alone. The earlier warnings are still
                    // kept in messages for the final dialog.
                    this.IsValidDetail = new Tuple<bool?, bool?, string>(false, this.IsValidDetail.Item2, "Ligne sans article avec de la quantité présente");
                }

                // The lookup uses the selected article, the order's client and its delivery date.
                // A missing id falls back to 0, and a missing date falls back to today.
                var reservation_campagne_client_article = await DataAccessService.Current.Reservation_CampagneDataStore
                    .GetReservationWithArticleClientDate(Article_Selected?.Identifiant ?? 0, myCommande_Client?.Client?.Value?.Identifiant ?? 0, myCommande_Client.Date_Livraison.Value ?? DateTime.Today);

                if (reservation_campagne_client_article != null)
                {
                    // Compares the Quantite property, not the quantite parameter, against the
                    // reservation balance.
                    if (Quantite > reservation_campagne_client_article.Solde)
                    {
                        messages += "La quantité saisie est superieur au solde de la quantité réservée pour ce client sur cette référence (via réservation de campagne)";
                        this.IsValidDetail = new Tuple<bool?, bool?, string>(false, this.IsValidDetail.Item2, messages);
                    }
                }

                // The whole stock block runs only when Direct is explicitly false. A null Direct
                // value skips it.
                if (myCommande_Client?.Depot?.Value?.Direct == false)
                {
                    if (Detail_Contrat != null)
                    {
                        DateTime? premiereDLUO = null;

                        // Looks up the first available DLUO for the selected article, using 0 when
                        // no article is selected.
                        premiereDLUO = await DataAccessService.Current.LotDataStore.GetPremiereDLUODispoAsync(this.Article_Selected?.Identifiant ?? 0);

                        // The Contains guard keeps repeated recalculations from appending the same
                        // " DLUO dd/MM/yyyy" suffix twice.
                        if (premiereDLUO != null && (this.Libelle_Complementaire == null || !this.Libelle_Complementaire.Contains($" DLUO {premiereDLUO?.ToString("dd/MM/yyyy")}")))
                        {
                            Libelle_Complementaire += $" DLUO {premiereDLUO?.ToString("dd/MM/yyyy")}";
                        }

                        // Without a departure date no stock check runs, and the user is asked to
                        // pick a date instead.
                        if (myCommande_Client?.Date_Depart?.Value != null)
                        {
                            /// Recherche d'un article parent ou enfant pour vérifier les stock
                            var article_enfant = await DataAccessService.Current.ArticleDataStore.GetArticlesReferentsOuEnfantFirstDLUOAsync(Article ?? 0, myCommande_Client?.Date_Depart?.Value ?? DateTime.Today, quantite, myCommande_Client?.Client?.Value?.Identifiant ?? 0);
                            // A candidate that is the contract's own article is discarded, so only
                            // a different article can trigger the swap prompt below.
                            if (article_enfant != null && article_enfant?.Identifiant == Detail_Contrat.Article)
                            {
                                article_enfant = null;
                            }


                            /// récupération des infos stock pour la DepotProd
                            double qte_UVC_dispo_depprod_before = 9.99999999999E+11;
                            // These totals start very large, so when no stock row is found the
                            // shortage test below cannot trip.
                            double qte_Qol_dispo_depprod_before = 9.99999999999E+11;
                            double qte_Pal_dispo_depprod_before = 9.99999999999E+11;

                            var stock_before = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(myCommande_Client?.Date_Depart?.Value, Article, myCommande_Client?.Depot?.Value?.Identifiant);
                            if (stock_before != null)
                            {
                                // Availability is stock on hand, minus what is due to customers,
                                // plus what is due from suppliers. For example, 100 − 30 + 20 = 90
                                // UVC.
                                qte_UVC_dispo_depprod_before = (stock_before.Quantite_Disponible_UVC - (stock_before.Quantite_UVC_A_Livrer_Client ?? 0)) + (stock_before.Quantite_UVC_A_Livrer_Fournisseur ?? 0);
                                qte_Qol_dispo_depprod_before = (stock_before.Quantite_Disponible_Colis - (stock_before.Quantite_Colis_A_Livrer_Client ?? 0)) + (stock_before.Quantite_Colis_A_Livrer_Fournisseur ?? 0);
                                qte_Pal_dispo_depprod_before = (stock_before.Quantite_Disponible_Palette - (stock_before.Quantite_Palettes_A_Livrer_Client ?? 0)) + (stock_before.Quantite_Palettes_A_Livrer_Fournisseur ?? 0);
                            }

                            /// récupération des infos stock pour la DepotProd
                            double qte_UVC_dispo_depprod_palette = 0;
                            double qte_Qol_dispo_depprod_palette = 0;
                            double qte_Pal_dispo_depprod_palette = 0;

                            // For depot 1, availability at depot 10 is added. If depot 10 has no
                            // row, nothing is added.
                            if (this.myCommande_Client?.Depot?.Value?.Identifiant == 1)
                            {
                                var stock_palette = await DataAccessService.Current.Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(myCommande_Client?.Date_Depart?.Value, Article, 10);
                                if (stock_palette != null)
                                {
                                    qte_UVC_dispo_depprod_palette = (stock_palette.Quantite_Disponible_UVC - (stock_palette.Quantite_UVC_A_Livrer_Client ?? 0)) + (stock_palette.Quantite_UVC_A_Livrer_Fournisseur ?? 0);
                                    qte_Qol_dispo_depprod_palette = (stock_palette.Quantite_Disponible_Colis - (stock_palette.Quantite_Colis_A_Livrer_Client ?? 0)) + (stock_palette.Quantite_Colis_A_Livrer_Fournisseur ?? 0);
                                    qte_Pal_dispo_depprod_palette = (stock_palette.Quantite_Disponible_Palette - (stock_palette.Quantite_Palettes_A_Livrer_Client ?? 0)) + (stock_palette.Quantite_Palettes_A_Livrer_Fournisseur ?? 0);
                                }

                                qte_UVC_dispo_depprod_before += qte_UVC_dispo_depprod_palette;
                                qte_Qol_dispo_depprod_before += qte_Qol_dispo_depprod_palette;
                                qte_Pal_dispo_depprod_before += qte_Pal_dispo_depprod_palette;
                            }

                            // Reserved pallet quantity held for clients other than this order's
                            // client, in UVC.
                            var qte_reserved_for_other_clients = await DataAccessService.Current.Palette_ReservationDataStore.GetQteReserveParDautresClientsAsync(Article ?? 0, myCommande_Client?.Client?.Value?.Identifiant ?? 0);

                            // Reservation adjustments apply only when other clients hold
                            // something. Otherwise the stock figures stay as computed above.
                            if (qte_reserved_for_other_clients > 0)
                            {
                                // This client's own reserved quantity for the order's depot and
                                // departure date, with null treated as 0.
                                double qte_reserve_pour_cette_commande = (await DataAccessService.Current.Palette_ReservationDataStore.GetQuantiteCommandeClientWithArticleReservationExclusionClient(Article ?? 0, myCommande_Client?.Client?.Value?.Identifiant ?? 0, myCommande_Client?.Depot?.Value?.Identifiant ?? 0, myCommande_Client?.Date_Depart?.Value ?? DateTime.Today)) ?? 0;

                                var qte_reserve_pour_cette_commande_in_quotation = 0d;

                                // Depot 1 also counts its reservations at depot 10, matching the
                                // stock totals that were combined above.
                                if (this.myCommande_Client?.Depot?.Value?.Identifiant == 1)
                                {
                                    qte_reserve_pour_cette_commande_in_quotation = (await DataAccessService.Current.Palette_ReservationDataStore.GetQuantiteCommandeClientWithArticleReservationExclusionClient(Article ?? 0, myCommande_Client?.Client?.Value?.Identifiant ?? 0, 10, myCommande_Client?.Date_Depart?.Value ?? DateTime.Today)) ?? 0;
                                }

                                qte_reserve_pour_cette_commande += qte_reserve_pour_cette_commande_in_quotation;

                                // The UVC figure removes other clients' reservations and adds back
                                // this client's own. For example, 90 − 40 + 10 = 60. The carton
                                // and pallet figures instead subtract the sum of both
                                // reservations, converted by PCB_Colis and PCB_UVC_Palette.
                                qte_UVC_dispo_depprod_before = qte_UVC_dispo_depprod_before - qte_reserved_for_other_clients + qte_reserve_pour_cette_commande;
                                qte_Qol_dispo_depprod_before -= (qte_reserved_for_other_clients + qte_reserve_pour_cette_commande) / (this.PCB_Colis ?? 0);
                                qte_Pal_dispo_depprod_before -= (qte_reserved_for_other_clients + qte_reserve_pour_cette_commande) / (this.PCB_UVC_Palette ?? 0);
                            }

                            // Holds the next supplier delivery only while the shortage message is
                            // built. It is reset to null afterwards.
                            Vue_Detail_Commande_Fournisseur_List Details_Commande_Fournisseur_List = null;

                            // Entered only for a substitute that differs from the contract
                            // article. If the user accepts the swap, the shortage test in this
                            // branch is not run.
                            if (article_enfant != null && article_enfant.Identifiant != Detail_Contrat.Article)
                            {
                                // The carton size is captured before Detail_Contrat changes, so a
                                // packaging change can be detected after the swap.
                                var pcbparent = this.PCB_Colis;

                                var reponseU = MessageBoxService.Current.ShowMessageBoxAndWaitReponse($"L'article {Detail_Contrat.Code_Article} peut être remplacé par l'article équivalent {article_enfant.Code_Article} car sa DLUO est plus courte.{Environment.NewLine}Souhaitez vous procéder à l'échange ?");

                                if (reponseU == true)
                                {
                                    var ancienne_valeur = quantite;
                                    if ((Detail_Contrat?.Article ?? 0) != null)
                                    {
                                        // The substitute must already exist among the sale
                                        // contract lines. If it does not, the user is only
                                        // informed and the line keeps its article.
                                        if (List_Detail_Contrat_Vente.FirstOrDefault(x => x.Article == article_enfant.Identifiant) == null)
                                        {
                                            MessageBoxService.Current.ShowMessageBoxInformation($"Impossible de trouver cet article dans le contrat, merci d'aller l'ajouter dans le contrat.");
                                        }
                                        else
                                        {
                                            this.Detail_Contrat = List_Detail_Contrat_Vente.FirstOrDefault(x => x.Article == article_enfant.Identifiant);

                                            await Task.Delay(100);

                                            // Reads PCB_Colis again after the swap and warns when
                                            // it differs from the value captured before.
                                            var ancienPCB = this.PCB_Colis;
                                            if (ancienPCB != pcbparent)
                                            {
                                                MessageBoxService.Current.ShowMessageBoxInformation($"Attention, changement de colisage passage de {pcbparent} UVC/Colis à {this.PCB_Colis} UVC/Colis", true);
                                            }

                                            // Clears the label, so the DLUO suffix added for the
                                            // previous article does not stay on the line.
                                            Libelle_Complementaire = string.Empty;

                                            // Setting Quantite to null first makes the next
                                            // assignment a real change from null, even when the
                                            // value is the same as before.
                                            this.Quantite = null;
                                            this.Quantite = ancienne_valeur;
                                        }
                                    }
                                }
                                else
                                {
                                    // On refusal, the connected user's employee record is loaded
                                    // (id 0 when none is linked) to name them in a notification
                                    // mail.
                                    var le_salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current.ConnectedUser.Salarie ?? 0);

                                    // The mail is built by chaining: a recipient, then a subject,
                                    // an HTML body and finally the importance flag set to true.
                                    await MailSender.SendMessageAsync(
                                       MailSender.WithImportance(
                                           MailSender.WithHtmlContent(
                                               MailSender.WithSubject(
                                                   MailSender.InitializeMail("stock@entreprise.example"),
                                                   $"Attention, Refus de changement de Reférence Parent Enfant"),
                                               $"L'utilisateur {le_salarie.MappedInformation_Fullname} viens de refuser de changer la référence {Detail_Contrat.Code_Article} par la référence {article_enfant.Code_Article} alors que sa DLUO est plus courte et que le stock le permet."),
                                           true));

                                    /// Check IsValidDetail
                                    if (quantite > qte_UVC_dispo_depprod_before && this.myCommande_Client.Identifiant.Value == 0 || quantite > qte_UVC_dispo_depprod_before + (this.Qte_initiale ?? 0) && this.myCommande_Client.Identifiant.Value != 0)
                                    {
                                        // Reached only when the quantity exceeds availability,
                                        // using the same test as the else-if branch further down.
                                        var prochaine_livraison_fourn = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetItemWithArticleDepotDateAsync(Article_Selected?.Identifiant ?? 0, myCommande_Client?.Depot?.Value?.Identifiant ?? 0, myCommande_Client?.Date_Depart?.Value ?? DateTime.Today);

                                        Details_Commande_Fournisseur_List = prochaine_livraison_fourn;

                                        // Loads the header of the supplier order so that its
                                        // delivery date can be shown. The id is 0 when no supplier
                                        // line was found.
                                        var rep = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(Details_Commande_Fournisseur_List?.Commande_Fournisseur ?? 0);

                                        // Figures are rounded to whole units. Zero availability is
                                        // shown as "Aucune quantité", while a negative
                                        // availability is shown as a number.
                                        messages += $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}La quantité de stock disponible le {myCommande_Client?.Date_Depart?.Value.Value.ToString("dd/MM/yyyy")} pour l'article {Article_Selected.Code_Article} ne sera pas suffisante pour couvrir les besoins de cette commande. " + Environment.NewLine +
                                               $"Dispo à cette date : {Environment.NewLine}" + (qte_UVC_dispo_depprod_before != 0 ? $"{Math.Round(qte_UVC_dispo_depprod_before, 0)} UVC {Environment.NewLine} Soit {Math.Round(qte_Qol_dispo_depprod_before, 0)} Colis{Environment.NewLine} ou {Math.Round(qte_Pal_dispo_depprod_before, 0)} Palette(s){Environment.NewLine}" : $"Aucune quantité{Environment.NewLine}");

                                        if (Details_Commande_Fournisseur_List != null && rep != null)
                                        {
                                            // The date shown is the supplier delivery date plus
                                            // one day. Cartons equal the quantity divided by
                                            // PCB_Colis, for example 120 UVC with 12 per carton
                                            // gives 10. The pallet figure is not rounded.
                                            messages += $"La prochaine commande d'appro sur cet article est prévue le : {rep.Date_Livraison.Value.AddDays(1).ToString("dd/MM/yyyy")} pour {Environment.NewLine}{Details_Commande_Fournisseur_List?.Quantite} UVC ({Article_Selected.MappedInformation_Unite_Vente}){Environment.NewLine} Soit {Math.Round(Details_Commande_Fournisseur_List?.PCB_Colis != 0 ? (Details_Commande_Fournisseur_List?.Quantite ?? 0) / (Details_Commande_Fournisseur_List?.PCB_Colis ?? 1) : 0, 0)} Colis{Environment.NewLine} ou {((Details_Commande_Fournisseur_List?.PCB_UVC_Palette != 0) ? (Details_Commande_Fournisseur_List?.Quantite) / (Details_Commande_Fournisseur_List?.PCB_UVC_Palette ?? 1) : 0)} Palettes";
                                        }
                                        else
                                        {
                                            messages += $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}" +
                                                $"Aucune commande Fournisseur n'est prévue sur cette ref pour le moment.";
                                        }

                                        // In this branch article_enfant is non-null, so the
                                        // refused substitute code is always recommended.
                                        if (article_enfant != null)
                                        {
                                            messages += $"{(messages != String.Empty ? Environment.NewLine + Environment.NewLine : String.Empty)}" +
                                                $"Merci d'utiliser le code article {article_enfant.Code_Article}{Environment.NewLine}";
                                        }

                                        /// Recuperation et affichage des Lots bloqués
                                        var alllots_bloque = (await DataAccessService.Current.LotDataStore.GetLotsBloqueAsync(Article_Selected?.Identifiant ?? 0)).ToList();

                                        if (alllots_bloque.Any())
                                        {
                                            messages += $"{(messages != string.Empty ? Environment.NewLine : string.Empty)}Des lots bloqués sont disponibles en stock :";
                                        }

                                        foreach (Vue_Lot_List lot_bloque in alllots_bloque)
                                        {
                                            messages += $"{(messages != string.Empty ? Environment.NewLine : string.Empty)}Lot {lot_bloque.Numero} DDM {lot_bloque?.Date_DLUO?.ToString("dd/MM/yyyy")}";
                                        }

                                        // Pallets reserved for other clients are reported in UVC.
                                        messages += qte_reserved_for_other_clients > 0 ? $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}Des palette sont réservées en stock : {qte_reserved_for_other_clients} UVC" : "";

                                        /// Proc Creation Rupture
                                        if (this.IsEDI == true)
                                        {
                                            this.ProcRupture = false;
                                            this.Rupture = true;

                                            await DoTheRupture(quantite - (qte_UVC_dispo_depprod_before < 0 ? 0 : qte_UVC_dispo_depprod_before));

                                            this.ProcRupture = true;
                                            // IsEDI is cleared so the automatic rupture happens
                                            // only once per EDI line.
                                            this.IsEDI = false;
                                        }

                                        Details_Commande_Fournisseur_List = null;
                                    }
                                }
                            }
                            else if (quantite > qte_UVC_dispo_depprod_before && this.myCommande_Client.Identifiant.Value == 0 || quantite > qte_UVC_dispo_depprod_before + (this.Qte_initiale ?? 0) && this.myCommande_Client.Identifiant.Value != 0)
                            {
                                // From here the shortage message is built the same way as in the
                                // refusal branch above.
                                var prochaine_livraison_fourn = await DataAccessService.Current.Detail_Commande_FournisseurDataStore.GetItemWithArticleDepotDateAsync(Article_Selected?.Identifiant ?? 0, myCommande_Client?.Depot?.Value?.Identifiant ?? 0, myCommande_Client?.Date_Depart?.Value ?? DateTime.Today);

                                Details_Commande_Fournisseur_List = prochaine_livraison_fourn;

                                var rep = await DataAccessService.Current.Commande_FournisseurDataStore.GetViewItemAsync(Details_Commande_Fournisseur_List?.Commande_Fournisseur ?? 0);

                                messages += $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}La quantité de stock disponible le {myCommande_Client?.Date_Depart?.Value.Value.ToString("dd/MM/yyyy")} pour l'article {Article_Selected.Code_Article} ne sera pas suffisante pour couvrir les besoins de cette commande. " + Environment.NewLine +
                                       $"Dispo à cette date : {Environment.NewLine}" + (qte_UVC_dispo_depprod_before != 0 ? $"{Math.Round(qte_UVC_dispo_depprod_before, 0)} UVC {Environment.NewLine} Soit {Math.Round(qte_Qol_dispo_depprod_before, 0)} Colis{Environment.NewLine} ou {Math.Round(qte_Pal_dispo_depprod_before, 0)} Palette(s){Environment.NewLine}" : $"Aucune quantité{Environment.NewLine}");

                                if (Details_Commande_Fournisseur_List != null && rep != null)
                                {
                                    messages += $"La prochaine commande d'appro sur cet article est prévue le : {rep.Date_Livraison.Value.AddDays(1).ToString("dd/MM/yyyy")} pour {Environment.NewLine}{Details_Commande_Fournisseur_List?.Quantite} UVC ({Article_Selected.MappedInformation_Unite_Vente}){Environment.NewLine} Soit {Math.Round(Details_Commande_Fournisseur_List?.PCB_Colis != 0 ? (Details_Commande_Fournisseur_List?.Quantite ?? 0) / (Details_Commande_Fournisseur_List?.PCB_Colis ?? 1) : 0, 0)} Colis{Environment.NewLine} ou {((Details_Commande_Fournisseur_List?.PCB_UVC_Palette != 0) ? (Details_Commande_Fournisseur_List?.Quantite) / (Details_Commande_Fournisseur_List?.PCB_UVC_Palette ?? 1) : 0)} Palettes";
                                }
                                else
                                {
                                    messages += $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}" +
                                        $"Aucune commande Fournisseur n'est prévue sur cette ref pour le moment.";
                                }

                                if (article_enfant != null)
                                {
                                    messages += $"{(messages != String.Empty ? Environment.NewLine + Environment.NewLine : String.Empty)}" +
                                        $"Merci d'utiliser le code article {article_enfant.Code_Article}{Environment.NewLine}";
                                }

                                /// Recuperation et affichage des Lots bloqués
                                var alllots_bloque = (await DataAccessService.Current.LotDataStore.GetLotsBloqueAsync(Article_Selected?.Identifiant ?? 0)).ToList();

                                if (alllots_bloque.Any())
                                {
                                    messages += $"{(messages != string.Empty ? Environment.NewLine : string.Empty)}Des lots bloqués sont disponibles en stock :";
                                }

                                foreach (Vue_Lot_List lot_bloque in alllots_bloque)
                                {
                                    messages += $"{(messages != string.Empty ? Environment.NewLine : string.Empty)}Lot {lot_bloque.Numero} DDM {lot_bloque?.Date_DLUO?.ToString("dd/MM/yyyy")}";
                                }

                                messages += qte_reserved_for_other_clients > 0 ? $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}Des palette sont réservées en stock : {qte_reserved_for_other_clients} UVC" : "";

                                // Same EDI rupture sequence as in the refusal branch, using the
                                // same clamped shortfall.
                                if (IsEDI == true)
                                {
                                    this.ProcRupture = false;
                                    this.Rupture = true;

                                    await DoTheRupture(quantite - (qte_UVC_dispo_depprod_before < 0 ? 0 : qte_UVC_dispo_depprod_before));

                                    this.ProcRupture = true;
                                    this.IsEDI = false;
                                }

                                Details_Commande_Fournisseur_List = null;
                            }
                        }
                        else
                        {
                            messages += "Merci de sélectionner une Date de départ si vous souhaitez un controle des stocks";
                        }
                    }
                }

                // RecalculateTotal runs on every path through this branch, and its text is
                // appended after the warnings on a new line.
                var messageinfo = await this.RecalculateTotal();
                messages += $"{(messages != String.Empty ? Environment.NewLine : String.Empty)}" + $"{messageinfo}";

                /// Articles enfants
                await LoadArticlesEnfants();

                // All warnings gathered above are shown in one information dialog, and only when
                // there is at least one.
                if (messages != string.Empty)
                {
                    MessageBoxService.Current.ShowMessageBoxInformation(messages);
                }
                // IsEDI is cleared on every pass, not only when a rupture was created.
                this.IsEDI = false;

                // Called with the order key once the checks and the dialog are done, just before
                // the loading flag is lowered.
                await ByPassService_Async_WithoutReturn.Current.GetAsync(ByPassService_Async_WithoutReturn_Keys.CommandeClient);

                // Lowered only here, at the end of the check branch that raised it.
                myCommande_Client.IsLoading = false;
            }
            else
            {
                /// NE pas recalculer le total de la commande si le prix = 0
                /// cas de la création d'une commande d'exposition ou d'essai..
                Prix_Base = 0;
                // The donation branch skips every check and leaves IsValidDetail as it was.
                Prix_Unitaire = 0;
                Total = 0;
            }
        }
    }
}
