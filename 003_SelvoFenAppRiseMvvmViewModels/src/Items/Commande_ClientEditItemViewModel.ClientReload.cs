/*
 * Reloads an order's client-dependent data whenever a client is chosen in the order edit view. It
 * derives the delivery delay, fills the delivery and billing addresses, checks the client's credit
 * and blocking flags, and checks the order reference for duplicates. It also checks the payer
 * account's unpaid invoices. Addresses come either from the incoming EDI order (when
 * IsEDIGeneration is set) or from the client's default addresses through AdresseEntrepriseImport.
 * Warnings are gathered into one message that is shown at the end. Invoices overdue for 20 days or
 * more lock the order: an approval code is mailed to accounting, and the client is cleared unless
 * the user types that code.
 */
#pragma warning disable CA2007
#pragma warning disable S125

using SelvoFen.App.DataStores;

using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using SelvoFen.Strings;


using ReactiveUI;
using ReactiveUI.Fody.Helpers;

using System;
using System.Collections.Generic;

using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;


using Telerik.Windows.Controls.GridView;
using System.Windows.Threading;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Cette classe représente la vue d'item qui permet l'édition d'un(e) Commande_Client
    /// </summary>
    public partial class Commande_ClientEditItemViewModel : BaseCommandeEditItemViewModel<Commande_Client>
    {
        /// <summary>
        /// Runs the whole reload in one pass, with IsLoading raised, for the chosen client x; a
        /// null x instead resets both address editors to empty ones. At the end the datagrid is
        /// editable only when both a depot and a client are set.
        /// </summary>
        public async Task ReloadData(Vue_Client_List x)
        {
            if (x != null)
            {
                IsLoading = true;
                // Collects every warning below, each on its own line, so that a single message box
                // shows them all at the end.
                string Message = string.Empty;
                if (Depot.Value?.Direct == true)
                {
                    // The delay is a number of days taken from the hours set for direct delivery;
                    // when no value is set, 48 hours gives 2 days.
                    Delai = (x.Direct_Delai_Livraison_En_Heures ?? 48) / 24;
                }
                else
                {
                    // Non-direct depots (or no depot at all) use the depot delivery hours with the
                    // same 48-hour default.
                    Delai = (x.Depot_Delai_Livraison_En_Heures ?? 48) / 24;
                }

                // The client's addresses; a null result becomes an empty list so the filtering
                // below never meets null.
                List<Vue_Adresse_Entreprise_List> I_Adresse_Entreprise_Gets = (await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync(x?.Identifiant))?.ToList() ?? new List<Vue_Adresse_Entreprise_List>();

                if (IsEDIGeneration)
                {
                    // Finds the client's stored address whose GLN matches the final-client GLN of
                    // the EDI order, or the recipient GLN when there is none; it may be null.
                    Vue_Adresse_Entreprise_List I_Adresse_EDI = (await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(Client.Value?.Identifiant ?? 0)).FirstOrDefault(ae => ae.EDI_GLN == (Commande_EDI_With_Details.Item1.GLN_UC_ClientFinal ?? Commande_EDI_With_Details.Item1.GLN_DP_Destinataire));
                    // The address editor must finish loading, presumably including its country
                    // list, before its fields and country are set.
                    await Adresse_Livraison.Value.WaitUntilEndOfLoadingAsync();

                    Adresse_Livraison.Value.Adresse1.Value = Commande_EDI_With_Details.Item1.Adresse1_Livraison;
                    Adresse_Livraison.Value.Adresse2.Value = Commande_EDI_With_Details.Item1.Adresse2_Livraison;
                    Adresse_Livraison.Value.Adresse3.Value = Commande_EDI_With_Details.Item1.Adresse3_Livraison;
                    Adresse_Livraison.Value.Code_Postal.Value = Commande_EDI_With_Details.Item1.Code_Postal_Livraison;
                    Adresse_Livraison.Value.Ville.Value = Commande_EDI_With_Details.Item1.Ville_Livraison;

                    Vue_Pays_List? I_Vue_Pays_List = await DataAccessService.Current.PaysDataStore.GetWithCodeISO2Async(Commande_EDI_With_Details.Item1.Pays_Livraison);
                    long? idPays = I_Vue_Pays_List?.Identifiant;

                    // The ISO2 country code of the EDI order is turned into an identifier, and the
                    // matching entry is picked from the editor's country list; an unknown code
                    // leaves the country null.
                    Adresse_Livraison.Value.Pays.Value = Adresse_Livraison.Value.List_Pays?.Where(p => p.Identifiant == idPays)?.FirstOrDefault();
                    // The EDI text address is replaced by the stored GLN address when the country
                    // could not be resolved or a final-client GLN exists, but only if a recipient
                    // GLN is given; with no GLN match every field becomes null.
                    if ((Adresse_Livraison.Value.Pays.Value == null || Commande_EDI_With_Details.Item1.GLN_UC_ClientFinal != null) && !string.IsNullOrEmpty(Commande_EDI_With_Details.Item1.GLN_DP_Destinataire))
                    {
                        Adresse_Livraison.Value.Adresse1.Value = I_Adresse_EDI?.Adresse1;
                        Adresse_Livraison.Value.Adresse2.Value = I_Adresse_EDI?.Adresse2;
                        Adresse_Livraison.Value.Adresse3.Value = I_Adresse_EDI?.Adresse3;
                        Adresse_Livraison.Value.Code_Postal.Value = I_Adresse_EDI?.Code_Postal;
                        Adresse_Livraison.Value.Ville.Value = I_Adresse_EDI?.Ville;

                        Pays? I_Pays = await DataAccessService.Current.PaysDataStore.GetItemAsync(I_Adresse_EDI?.Pays ?? 0);
                        idPays = I_Pays?.Identifiant;

                        Adresse_Livraison.Value.Pays.Value = Adresse_Livraison.Value.List_Pays?.Where(p => p.Identifiant == idPays)?.FirstOrDefault();
                    }

                    // Appends the stored delivery comment instead of replacing it, with a newline
                    // only when text already exists: "" gives "X", "A" gives "A" + newline + "X".
                    Commentaire.Value += ((Commentaire.Value ?? string.Empty) != string.Empty ? System.Environment.NewLine : string.Empty) + (I_Adresse_EDI?.Commentaire_Livraison ?? string.Empty);
                    Commentaire_BL.Value += ((Commentaire_BL.Value ?? string.Empty) != string.Empty ? System.Environment.NewLine : string.Empty) + (I_Adresse_EDI?.Commentaire_Livraison ?? string.Empty);
                }
                else
                {
                    // Outside EDI, the client's default delivery addresses are handed to the
                    // import helper, which fills Adresse_Livraison and returns the address used,
                    // or null when there was none.
                    Vue_Adresse_Entreprise_List? I_Vue_Adresse_Entreprise_List = await AdresseEntrepriseImport.Import(I_Adresse_Entreprise_Gets.Where(addresse => addresse.MappedInformation_Default_For_Livraison).ToList(), Adresse_Livraison, " de livraison");

                    if (I_Vue_Adresse_Entreprise_List != null)
                    {
                        Livraison_Debut.Value = I_Vue_Adresse_Entreprise_List.Ouverture_Debut;
                        Livraison_Fin.Value = I_Vue_Adresse_Entreprise_List.Ouverture_Fin;
                        Hayon.Value = I_Vue_Adresse_Entreprise_List.Hayon;
                        // Unlike the EDI branch, both comments are overwritten here by the chosen
                        // address's delivery comment.
                        Commentaire.Value = I_Vue_Adresse_Entreprise_List.Commentaire_Livraison;
                        Commentaire_BL.Value = I_Vue_Adresse_Entreprise_List.Commentaire_Livraison;
                    }
                    else
                    {
                        Message += (Message == string.Empty ? string.Empty : System.Environment.NewLine) + "Attention, ce client ne possède pas d'adresse de livraison.";
                    }
                }

                // Billing addresses belong to the payer account, which is looked up by its code,
                // not to the client itself; only those flagged as default for invoices are kept.
                IEnumerable<Vue_Adresse_Entreprise_List> I_Adresse_Entreprise_Gets2 = await DataAccessService.Current.EntrepriseDataStore.GetAdresse_EntreprisesAsync((await DataAccessService.Current.ClientDataStore.GetWithCode(x?.Compte_Payeur ?? string.Empty))?.Identifiant);
                List<Vue_Adresse_Entreprise_List> I_Adresse_Facturation_List = I_Adresse_Entreprise_Gets2?.Where(y => y.MappedInformation_Default_For_Facture)?.ToList() ?? new List<Vue_Adresse_Entreprise_List>();
                if (IsEDIGeneration)
                {
                    await Adresse_Facturation.Value.WaitUntilEndOfLoadingAsync();

                    Adresse_Facturation.Value.Adresse1.Value = Commande_EDI_With_Details.Item1.Adresse1_Facturation;
                    Adresse_Facturation.Value.Adresse2.Value = Commande_EDI_With_Details.Item1.Adresse2_Facturation;
                    Adresse_Facturation.Value.Adresse3.Value = Commande_EDI_With_Details.Item1.Adresse3_Facturation;
                    Adresse_Facturation.Value.Code_Postal.Value = Commande_EDI_With_Details.Item1.Code_Postal_Facturation;
                    Adresse_Facturation.Value.Ville.Value = Commande_EDI_With_Details.Item1.Ville_Facturation;

                    Vue_Pays_List? I_Vue_Pays_List_Fact = await DataAccessService.Current.PaysDataStore.GetWithCodeISO2Async(Commande_EDI_With_Details.Item1.Pays_Facturation);
                    long? idPays = I_Vue_Pays_List_Fact?.Identifiant;

                    // The billing country is searched in the delivery editor's country list, so
                    // that list must already be loaded.
                    Adresse_Facturation.Value.Pays.Value = Adresse_Livraison.Value.List_Pays?.Where(p => p.Identifiant == idPays)?.FirstOrDefault();
                    // The fallback to the stored address for the invoice-to GLN runs only when the
                    // country is unresolved; a final-client GLN plays no part here.
                    if (Adresse_Facturation.Value.Pays.Value == null && !string.IsNullOrEmpty(Commande_EDI_With_Details.Item1.GLN_IV_FactureA))
                    {
                        Vue_Adresse_Entreprise_List? I_Vue_Adresse_Entreprise_List = (await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(Client.Value?.Identifiant ?? 0)).FirstOrDefault(ae => ae.EDI_GLN == Commande_EDI_With_Details.Item1.GLN_IV_FactureA);
                        Adresse_Facturation.Value.Adresse1.Value = I_Vue_Adresse_Entreprise_List?.Adresse1;
                        Adresse_Facturation.Value.Adresse2.Value = I_Vue_Adresse_Entreprise_List?.Adresse2;
                        Adresse_Facturation.Value.Adresse3.Value = I_Vue_Adresse_Entreprise_List?.Adresse3;
                        Adresse_Facturation.Value.Code_Postal.Value = I_Vue_Adresse_Entreprise_List?.Code_Postal;
                        Adresse_Facturation.Value.Ville.Value = I_Vue_Adresse_Entreprise_List?.Ville;

                        Pays? I_Pays = await DataAccessService.Current.PaysDataStore.GetItemAsync(I_Vue_Adresse_Entreprise_List?.Pays ?? 0);
                        idPays = I_Pays?.Identifiant;
                        Adresse_Facturation.Value.Pays.Value = Adresse_Livraison.Value.List_Pays?.Where(p => p.Identifiant == idPays)?.FirstOrDefault();
                    }
                }


                // Runs in both modes after any EDI filling, using the payer's default billing
                // addresses; its result is not used.
                _ = await AdresseEntrepriseImport.Import(I_Adresse_Facturation_List, Adresse_Facturation, " de facturation");

                // The credit-insurance warning is added only when the flag equals 1 and the client
                // is not marked as free.
                if (x?.Assurance_Credit == 1)
                {
                    if (!(x?.Gratuite ?? false))
                    {
                        Message += (Message == string.Empty ? string.Empty : System.Environment.NewLine) + "Attention! EULER = 0€";
                    }
                }

                if (x?.Bloque ?? false)
                {
                    // A blocked client adds its own comment as the warning text.
                    Message += (Message == string.Empty ? string.Empty : System.Environment.NewLine) + x?.Commentaire;
                }

                // A missing rating note counts as "D". Example: ForceProforma true with note "A"
                // gives the client-setting suffix, while any note of "D" or null gives the
                // high-risk suffix.
                if ((x?.ForceProforma ?? false) || (x?.creditsafe_rating_note ?? "D") == "D")
                {
                    Message += (Message == string.Empty ? string.Empty : System.Environment.NewLine) + "Attention!  Ce client nécessite de lui faire une proforma à chaque commande!" + ((x?.creditsafe_rating_note ?? "D") == "D" ? " (Score Crédit Safe Risque Elevé)" : " (Configuration Fiche Client)");
                }

                // The duplicate check runs only with a non-empty client reference and a known
                // client; the current order identifier is passed along with them. In any other
                // case the alert is cleared.
                if (Numero_Client.Value != null && Numero_Client.Value != string.Empty && Client.Value?.Identifiant != null)
                {
                    if (await DataAccessService.Current.Commande_ClientDataStore.TestDoublonRefClientAsync(Client.Value?.Identifiant ?? 0, Numero_Client.Value ?? string.Empty, Identifiant.Value))
                    {
                        AlerteRefClient = "!! Ref. Cmde Client déjà utilisée !!";
                    }
                    else
                    {
                        AlerteRefClient = string.Empty;
                    }
                }
                else
                {
                    AlerteRefClient = string.Empty;
                }

                if (x != null)
                {
                    // Unpaid invoices of the payer account; a null result becomes an empty list,
                    // so both counts below are 0.
                    List<Vue_Facture_Client_List> I_List_Vue_Facture_Client_Lists_Compte_Payeur = (await DataAccessService.Current.Facture_ClientDataStore.GetFacturesImpayeeOfComptePayeurAsync(x?.Compte_Payeur))?.ToList() ?? new List<Vue_Facture_Client_List>();


                    // Counts invoices overdue from 10 to 19 days with no dispute in progress; a
                    // 15-day invoice counts here, a 20-day one does not.
                    var nbFactureRetard = (from fac in I_List_Vue_Facture_Client_Lists_Compte_Payeur
                                           where fac.Nb_Jours_Retard_Paiement >= 10 && fac.Nb_Jours_Retard_Paiement < 20 && fac.MappedInformation_Litige_En_Cours == false
                                           select fac)?.Count();

                    // Counts invoices overdue for 20 days or more with no dispute in progress;
                    // these take precedence over the 10-day warning.
                    var nbFactureLock = (from fac in I_List_Vue_Facture_Client_Lists_Compte_Payeur
                                         where fac.Nb_Jours_Retard_Paiement >= 20 && fac.MappedInformation_Litige_En_Cours == false
                                         select fac)?.Count();

                    //Il y a des factures en retard de plus de 20 ou de plus de 10 jours
                    if (nbFactureLock > 0)
                    {
                        Vue_Client_List? I_Client_CPayeur = await DataAccessService.Current.ClientDataStore.GetWithCode(x?.Compte_Payeur);
                        // An 8-character code that the user must type back. It exists only in this
                        // call and the mail, so each reload makes a new one.
                        string ValidationCode = String_Manipulation.GenerateRandomString(8);
                        // Assumes a connected user with an employee record, because the mail names
                        // the employee who needs approval.
                        Vue_Salarie_List? I_Salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(ShellViewModel.Current!.ConnectedUser!.Salarie);

                        // HTML mail body with the requester, the payer account's credit details
                        // ("Pas d'infos" where a value is missing), the total unpaid amount and an
                        // invoice table.
                        string MailContent = "Bonjour, <br /><br />" +
                            (I_Salarie?.Prenom ?? string.Empty) + " " +
                            (I_Salarie?.Nom ?? string.Empty) +
                            " a besoin de votre autorisation pour saisir une commande pour le client " +
                            (x?.Raison_Sociale) + ", compte payeur " +
                            (x?.Compte_Payeur) +
                            ". Ce dernier ayant une ou plusieurs factures échues depuis plus de 20 jours. <br /><br />" +
                            "Si après analyse de ses encours vous autorisez la saisie de commande, merci de communiquer le code suivant à " +
                            (I_Salarie?.Prenom ?? string.Empty) + " : " + ValidationCode +
                            "<br /><br />Dans le cas contraire, merci de prévenir " + (I_Salarie?.Prenom ?? string.Empty) +
                            " que le client devra régulariser sa situation avant de pouvoir repasser commande.<br /><br />Pour info, voici un récapitulatif du compte payeur concerné : <br />" +
                            " Code Client : " + (I_Client_CPayeur?.Code) +
                            "<br />" +
                            " Raison Sociale : " + (I_Client_CPayeur?.Raison_Sociale) +
                            "<br />" +
                            " Note Crédit Safe / 100  : " + (I_Client_CPayeur?.creditsafe_provider_value?.ToString("N") ?? "Pas d'infos") +
                            "<br />" +
                            " Montant en cours max conseillé : " + (I_Client_CPayeur?.creditsafe_credit_limit?.ToString("C2") ?? "Pas d'infos") +
                            "<br />" +
                            " Commentaire Crédit Safe : " + (I_Client_CPayeur?.creditsafe_provider_description ?? "Pas d'infos") +
                            "<br />" +
                            " Total facturation échu : " + (I_List_Vue_Facture_Client_Lists_Compte_Payeur?.Sum(f => f.Total)?.ToString("C2") ?? "Pas d'infos") +


                            "<br /><br />Factures : " +
                            "<table Border=1>" +
                                "<thead>" +
                                "<tr>" +
                                  "<th scope=\"col\">Numéro</th>" +
                                  "<th scope=\"col\">Date Facture</th>" +
                                  "<th scope=\"col\">Date Echéance</th>" +
                                  "<th scope=\"col\">Jours de retards</th>" +
                                  "<th scope=\"col\">Total</th>" +
                                "</tr>" +
                              "</thead>" +
                              "<tbody>";

                        // Lists every unpaid invoice of the payer, disputed and under-20-day ones
                        // included, most overdue first.
                        foreach (Vue_Facture_Client_List fac in I_List_Vue_Facture_Client_Lists_Compte_Payeur!.OrderByDescending(f => f.Nb_Jours_Retard_Paiement))
                        {
                            MailContent += "<tr>" +
                                  "<td>" + fac.Numero + "</td>" +
                                  "<td>" + fac.Date_Facture.ToString("dd/MM/yyyy") + "</td>" +
                                  "<td>" + fac.Date_Echeance?.ToString("dd/MM/yyyy") + "</td>" +
                                  "<td>" + fac.Nb_Jours_Retard_Paiement.ToString("N") + "</td>" +
                                  "<td>" + fac.Total?.ToString("C2") + "</td>" +
                                "</tr>";
                        }

                        MailContent += "</tbody></table>";

                        // The mail goes to the accounting address with a fixed subject before the
                        // user is asked for the code.
                        await MailSender.SendMessageAsync(MailSender.WithHtmlContent(MailSender.WithSubject(MailSender.InitializeMail("compta@societe.example", null), "Commande Client bloquée"), MailContent));

                        // Spaces and line breaks are removed from the typed entry before the
                        // exact, case-sensitive comparison with the code.
                        if (MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Ce client possède " + nbFactureLock
                            + " facture" + (nbFactureLock > 1 ? "s" : string.Empty) + " échue" + (nbFactureLock > 1 ?
                            "s" : string.Empty) + " depuis plus de 20 jours, il ne peut donc pas passer commande, sauf autorisation de la comptabilité," +
                            " si c'est le cas merci d'entrer le code qu'elle vous a fourni :", true).Item2.Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty) != ValidationCode)
                        {
                            // A second wrong entry clears the client; since IsEditableDatagrid is
                            // computed after this, the grid then becomes non-editable.
                            if (MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Raté! il vous reste une chance de saisir le bon code!", true).Item2.Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty) != ValidationCode)
                            {
                                Client.Value = null;
                            }
                        }
                    }
                    else if (nbFactureRetard > 0)
                    {
                        // This warning appears only when no invoice has reached 20 days, and it is
                        // added without a leading newline.
                        Message += "Attention ce client possède " + nbFactureRetard +
                            " facture" + (nbFactureRetard > 1 ? "s" : string.Empty) + " échue" + (nbFactureRetard > 1 ?
                            "s" : string.Empty) + " non payées depuis plus de 10 jours.";
                    }
                }

                if (Message != string.Empty)
                {
                    // Shown only when at least one warning was collected, after any code prompts.
                    MessageBoxService.Current.ShowMessageBoxAndWaitReponse(Message, true);
                }

                // The full list of the client's addresses, offered as delivery choices, is
                // refreshed on every reload.
                List_Adresse_Livraison_To_Propose = ((await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(x.Identifiant)).ToList());
            }
            else
            {
                // With no client, both address editors are replaced by fresh empty ones, so no
                // address from a previous client remains.
                Adresse_Livraison.Value = new AdresseEditItemViewModel(null, null);
                Adresse_Facturation.Value = new AdresseEditItemViewModel(null, null);
            }

            IsEditableDatagrid = Depot.Value != null && Client.Value != null;
            IsLoading = false;
        }
    }
}
