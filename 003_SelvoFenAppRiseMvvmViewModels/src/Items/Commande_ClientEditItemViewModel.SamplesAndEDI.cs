/*
 * Builds and checks client order data in two ways. For a sample depot, it compares each line's
 * ordered quantity with the stock available on the departure date. Where stock is short, it tells
 * the user or asks whether to request boxes from depot 1, and collects the accepted requests into
 * one HTML email. It also fills a new order from an EDI order header and its detail lines, which
 * sets the depot, the client, the dates, the comment and the order lines.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using SelvoFen.Helpers;
using SelvoFen.Strings.Helpers;
using Detail_Commande_ClientItemViewModel = SelvoFen.App.Rise.Mvvm.ViewModels.Items.Detail_Commande_ClientItemViewModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        /// <summary>
        /// typesave 1 is a new order and 2 is an edit of an existing order; the email subject uses
        /// this value. Nothing runs unless the selected depot is flagged for samples.
        /// </summary>
        private async Task ProcessEchantillon(int typesave, Vue_Commande_Client_List cde)
        {
            if (Depot?.Value?.IsEchantillons == true)
            {
                // Collects the email body across all lines. It stays empty when no request is
                // accepted, and then no mail is sent.
                string message_email = string.Empty;
                // The connected employee's record supplies the signature and the CC address. An id
                // of 0 is used when the user has no employee link.
                var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(force: true,
                    id: ShellViewModel.Current.ConnectedUser.Salarie ?? 0);
                // Only lines for goods are checked. Lines whose article is marked as
                // non-merchandise are skipped.
                foreach (var art in Detail_Commande_Clients?.Where(art =>
                             art.MappedInformation_Article_IsNotMarchandise == false))
                {
                    var resultat_stock_articles_a_date = await DataAccessService.Current
                        .Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(
                            Date_Depart?.Value, art.Article, Depot?.Value?.Identifiant);

                    // Available equals available stock, minus quantity to deliver to clients, plus
                    // quantity due from suppliers. On an edit, the line's initial quantity is
                    // added back. Example with typesave 2: 10 - 4 + 2 + 3 = 11. If no stock row is
                    // returned, the fixed constant is used instead.
                    var qte_dispo = resultat_stock_articles_a_date !=
                                    null
                        ? (resultat_stock_articles_a_date.Quantite_Disponible_UVC -
                           (resultat_stock_articles_a_date.Quantite_UVC_A_Livrer_Client ?? 0)) +
                          (resultat_stock_articles_a_date.Quantite_UVC_A_Livrer_Fournisseur ?? 0) +
                          (typesave == 2 ? art.Qte_initiale : 0)
                        : (double?)999999999999;

                    // A negative result is clamped to 0, so the shortfall below is never larger
                    // than the ordered quantity.
                    qte_dispo = qte_dispo < 0 ? 0 : qte_dispo;

                    if (art.Quantite > qte_dispo)
                    {
                        // Only valid articles can be requested from depot 1. For other articles
                        // the user is simply told the sample stock is too low.
                        if (art.Article_Selected?.Valide == true)
                        {
                            var resultat_stock_articles_a_date_entrepot = await DataAccessService.Current
                                .Vue_Stock_Articles_ListDataStore.Get_A_Date_And_Article_And_Depot_Production_ValideAsync(
                                    Date_Depart?.Value, art.Article, 1);

                            // Same formula as the sample depot, but the line's initial quantity is
                            // not added back, since that quantity was reserved in the sample
                            // depot.
                            var qte_dispo_entrepot = resultat_stock_articles_a_date_entrepot !=
                                                     null
                                ? (resultat_stock_articles_a_date_entrepot.Quantite_Disponible_UVC -
                                   (resultat_stock_articles_a_date_entrepot.Quantite_UVC_A_Livrer_Client ?? 0)) +
                                  (resultat_stock_articles_a_date_entrepot.Quantite_UVC_A_Livrer_Fournisseur ?? 0)
                                : (double?)999999999999;

                            // The user is asked before depot 1's stock is compared. So the
                            // question appears even when the answer will later be ignored because
                            // that depot is short too.
                            var demande_echantillon = MessageBoxService.Current.ShowMessageBoxAndWaitReponse(
                                $"Article {(art.Code_Article ?? art.Code_Article_Temp)} . Le stock echantillon est insuffisant pour couvrir la demande. Souhaitez-vous envoyer une demande à l'entrepôt?",
                                false);
                            // Depot 1 must cover the whole shortfall (ordered minus available),
                            // not the full ordered quantity.
                            if (qte_dispo_entrepot >= (art.Quantite - qte_dispo))
                            {
                                if (demande_echantillon)
                                {
                                    var quantite_manquante = art.Quantite - qte_dispo;

                                    var PCB_Colis = art.PCB_Colis ?? 1;

                                    // The shortfall is turned into boxes and rounded up. Example:
                                    // shortfall 4 with 6 units per box gives 0.67, which becomes 1
                                    // box. A missing units-per-box value counts as 1.
                                    var quantite_manquante_en_colis =
                                        quantite_manquante / (PCB_Colis * 1.0);

                                    quantite_manquante_en_colis = Math.Ceiling(quantite_manquante_en_colis ?? 0);

                                    // The request text and the signature are written once, on the
                                    // first accepted line. Later lines only append one box line
                                    // each, so item lines appear after the signature.
                                    if (message_email == string.Empty)
                                    {
                                        message_email = message_email +
                                                        "Merci de déposer les colis suivants dans la salle échantillon et de réaliser les mouvements de stock associés (Déplacement vers Dépôt Echantillon).  <br /><br />" +
                                                        "Merci de me prévenir quand ce sera fait. <br /><br />" +
                                                        "Cordialement <br /><br />" + salarie?.Prenom + " " +
                                                        salarie?.Nom + "<br />";
                                    }

                                    message_email =
                                        message_email +
                                        $"<br />{quantite_manquante_en_colis.ToString()} colis de {((art.Code_Article ?? art.Code_Article_Temp) + " - " + art.Libelle_Long)}";
                                }
                            }
                            else
                            {
                                MessageBoxService.Current.ShowMessageBoxInformation(
                                    $"Article {(art.Code_Article ?? art.Code_Article_Temp)} . Le stock de l'entrepôt est insuffisant pour sortir un échantillon.",
                                    true);
                            }
                        }
                        else
                        {
                            MessageBoxService.Current.ShowMessageBoxInformation(
                                $"Article {(art.Code_Article ?? art.Code_Article_Temp)} . Le stock échantillon est insuffisant pour sortir un échantillon.",
                                true);
                        }
                    }
                }

                if (message_email != string.Empty)
                {
                    // One mail goes to fixed recipients with the employee in CC. It is sent only
                    // if at least one line was added.
                    var mail = MailSender.InitializeMail("reception@warehouse.example;samples@warehouse.example");
                    if (salarie != null)
                        mail = MailSender.WithCC(mail, salarie.Email_Pro);
                    mail =
                        MailSender.WithSubject(mail,
                            "Demande d'échantillon - " + cde.Numero + (typesave == 1
                                ? " Nouvelle Commande"
                                : typesave == 2
                                    ? " Modification de commande"
                                    : string.Empty));
                    mail = MailSender.WithHtmlContent(mail, message_email);
                    await MailSender.SendMessageAsync(mail);
                }
            }
        }

        /// <summary>
        /// Commande_EDI_With_Details holds the EDI header in Item1. Item2 holds pairs of an EDI
        /// detail line and its sales contract detail.
        /// </summary>
        private async Task InitWithEDI()
        {
            var EDI = Commande_EDI_With_Details.Item1;
            var EDIDetail = Commande_EDI_With_Details.Item2;
            this.Commande_Client_EDI.Value = EDI?.Identifiant;
            this.Numero_Client.Value = EDI?.Numero_Client;


            // The depot comes from the sales contract of the first detail line only. If there are
            // no lines, the contract id is null.
            var entrepot = await DataAccessService.Current.Contrat_VenteDataStore.GetViewItemAsync(force: true,
                id: EDIDetail?.FirstOrDefault()?.Item2?.Contrat_Vente);
            this.Depot.Value = List_Depot.GetMySelectedItem(entrepot?.Depot);

            var clients = await DataAccessService.Current.ClientDataStore.GetWithGLN(EDI?.GLN);

            Vue_Client_List vue_Client_List;
            // Several clients can share the ordering GLN. In that case the delivery-point GLN is
            // used as well to pick one.
            if (clients.Count() > 1)
            {
                vue_Client_List = await DataAccessService.Current.ClientDataStore.GetWithGLNAndGLN_Livraison(
                    EDI?.GLN, EDI?.GLN_DP_Destinataire);
            }
            else
            {
                vue_Client_List = clients != null ? (clients).FirstOrDefault() : null;
            }

            this.Client.Value =
                this.List_Client.GetMySelectedItem(vue_Client_List
                    ?.Identifiant);

            this.Date_Commande.Value = EDI
                ?.Date_Commande;
            this.Date_Livraison.Value = EDI
                ?.Date_Livraison;
            // The EDI comment is appended to any existing comment on a new line, not written over
            // it.
            this.Commentaire.Value +=
                ((this.Commentaire.Value ?? string.Empty) != string.Empty
                    ? Environment.NewLine
                    : string.Empty) + EDI
                    ?.Commentaire;

            foreach (var line in EDIDetail)
            {
                // Each order line is built from its contract detail and the client chosen above.
                // This is why the client must be set before this loop.
                var detail = await Detail_Commande_ClientItemViewModel
                    .Generate_NewLine_FromDetailContratVente(
                        contrat_venteId: line.Item2?.Contrat_Vente,
                        detail_contrat_venteId: line.Item2
                            ?.Identifiant,
                        article: line.Item2?.Article,
                        client: this.Client?.Value,
                        isEdi: true);
                detail.Quantite = line.Item1?.Quantite;
                detail.Detail_Commande_Client_EDI = line.Item1?.Identifiant;
                // A minimum best-before date becomes a preparation note formatted as
                // day/month/year.
                if (line.Item1.DLUO_Mini.HasValue)
                {
                    detail.Commentaire_Preparation =
                        "Mettre date mini " + line.Item1?.DLUO_Mini?.ToString("dd/MM/yyyy");
                }

                // Lines whose generated detail has no contract link are dropped silently, so the
                // order can have fewer lines than the EDI message.
                if (detail.Detail_Contrat != null)
                {
                    this.Detail_Commande_Clients.Add(detail);
                }
            }
        }
    }
}
