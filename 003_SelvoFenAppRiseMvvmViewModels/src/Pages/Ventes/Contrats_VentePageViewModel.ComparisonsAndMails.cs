/*
 * Acts on sale contracts chosen in the CRUD list. It realigns one contract's line prices from
 * other contracts' details, builds a Return_to_Work document from a contract's versions, opens a
 * report comparing two contracts, and wraps the point and Halal mail actions. Data is read from
 * the DataAccessService stores into Contrat_VenteEditItemViewModel instances, which are loaded,
 * edited in place and saved through ValidateAsFuncAsync. User choices go through MessageBoxService
 * prompts and dialogs opened with LazyViewModel. The instance wrappers set IsLoading around the
 * work, then refresh each contract the list-based helper returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;

using SelvoFen.App.Enums;

using ReactiveUI;

using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using SelvoFen.Mapping;


namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes
{
    public partial class Contrats_VentePageViewModel : CrudPageViewModel<Vue_Contrat_Vente_List>
    {
        #region Méthodes statiques


        /// <summary>
        /// Copies transport cost, margin, FAFs, extra costs and tranche prices onto each Version1
        /// line of cv from the first gathered detail with the same Article. Details are gathered
        /// from every contract in contratsselectionnes. When lignespecifiques is given, only lines
        /// whose Article appears in it are updated. The returned bool is the result of validating
        /// the edited contract.
        /// </summary>
        protected static async Task<bool> MAJPrixFinalFromContratAsync(Vue_Contrat_Vente_List cv, List<Vue_Contrat_Vente_List> contratsselectionnes, List<Vue_Detail_Contrat_Vente_List_Light> lignespecifiques = null)
        {
            // Details from all selected contracts are merged into one list, so an article found in
            // several contracts resolves to its first entry in this list.
            var listdcv = new List<Vue_Detail_Contrat_Vente_List>();
            await contratsselectionnes.ForEachAsync_Securise(async (cvs) =>
            {
                // A null result from the store adds nothing rather than failing the loop.
                var lstdcv = (await DataAccessService.Current.Contrat_VenteDataStore.GetDetails_Contrat_VenteAsync(cvs))?.ToList() ?? new List<Vue_Detail_Contrat_Vente_List>();
                listdcv.AddRange(lstdcv);
            });
            // The edit view model for cv is built and fully loaded before its Details_Version1
            // lines are read.
            var viewModel = new Contrat_VenteEditItemViewModel(cv, true);
            await viewModel.WaitUntilEndOfLoadingAsync();
            // The edit screen is opened here, before the lines are changed, and IsLoading is then
            // set for the duration of the edits.
            await new LazyViewModel<Contrat_VenteEditItemViewModel>(() => viewModel).AutoNavigateAsync();
            viewModel.IsLoading = true;
            foreach (var item in viewModel.Details_Version1.Value)
            {
                // With lignespecifiques null every line is updated. With an empty list no line is,
                // since Any finds no matching Article.
                var doitetremaj = true;
                if(lignespecifiques != null)
                    if (!lignespecifiques.Any(ls => ls.Article== item.Article))
                        doitetremaj = false;
                if(doitetremaj)
                {

                    // Lines whose article has no gathered detail are left unchanged.
                    var dcv = listdcv.FirstOrDefault(d => d.Article == item.Article);
                    if (dcv != null)
                    {
                        if (item.Cout_Transport != dcv.Cout_Transport)
                        {
                            // The source value replaces the line's only when it is non-null and
                            // non-zero. A source of null or 0 keeps the line's current transport
                            // cost.
                            item.Cout_Transport = dcv.Cout_Transport.GetValueOrDefault() != 0 ? dcv.Cout_Transport : item.Cout_Transport;
                        }
                        // Récupération des FAFs
                        foreach (var faf in item.ListContrat_Vente_Contenu_FAF)
                        {
                            // Each current FAF is recorded in the _Supprimes list before the
                            // visible list is replaced by an empty BindingList and refilled from
                            // the source detail.
                            item.ListContrat_Vente_Contenu_FAF_Supprimes.Add(faf);
                        }
                        item.ListContrat_Vente_Contenu_FAF = new BindingList<FAFItemViewModel>();
                        var listfaf = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetFAFsAsync(dcv);
                        if (listfaf != null)
                            if (listfaf.Any())
                                foreach (var faf in listfaf)
                                {
                                    var newfaf = new FAFItemViewModel();
                                    // The item must finish loading before ListType_FAF is
                                    // searched. If no type has the stored Identifiant,
                                    // Type_FAF_Selected ends up null.
                                    await newfaf.WaitUntilEndOfLoadingAsync(false);
                                    newfaf.Type_FAF_Selected = newfaf.ListType_FAF.FirstOrDefault(tf => tf.Identifiant == faf.Type_FAF);
                                    newfaf.Valeur = faf.Valeur;
                                    newfaf.Type_Valeur = faf.Type_Valeur.Value;
                                    newfaf.Montant = faf.Montant;
                                    item.ListContrat_Vente_Contenu_FAF.Add(newfaf);
                                }
                        // Récupération de la marge
                        if (item.Marge != dcv.Marge)
                        {
                            // Same rule as transport cost: a null or zero source margin keeps the
                            // line's margin.
                            item.Marge = dcv.Marge.GetValueOrDefault() != 0 ? dcv.Marge : item.Marge;
                        }
                        // Récupération des couts sup
                        foreach (var cout in item.ListContrat_Vente_Contenu_Cout_Supp)
                        {
                            // Existing extra costs follow the same pattern as FAFs: recorded as
                            // removed, list replaced, then rebuilt from the source detail.
                            item.ListContrat_Vente_Contenu_Cout_Supp_Supprimes.Add(cout);
                        }
                        item.ListContrat_Vente_Contenu_Cout_Supp = new BindingList<Cout_SupplementaireItemViewModel>();
                        var listcouts = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetCout_SupplementairesAsync(dcv);
                        if (listcouts != null)
                            if (listcouts.Any())
                                foreach (var cout in listcouts)
                                {
                                    var newCoutSup = new Cout_SupplementaireItemViewModel();
                                    // Loading is awaited so that ListType_Cout_Supplementaire is
                                    // filled before the type lookup.
                                    await newCoutSup.WaitUntilEndOfLoadingAsync(false);
                                    newCoutSup.Type_Cout_Supplementaire_Selected = newCoutSup.ListType_Cout_Supplementaire.FirstOrDefault(tf => tf.Identifiant == cout.Type_Cout_Supplementaire);
                                    newCoutSup.Valeur = cout.Valeur;
                                    newCoutSup.Type_Valeur = cout.Type_Valeur;
                                    newCoutSup.Montant = cout.Montant;
                                    item.ListContrat_Vente_Contenu_Cout_Supp.Add(newCoutSup);
                                }
                        // Tranches are matched on Nb_UT only. A line tranche with no source
                        // tranche of the same Nb_UT keeps its prices, and no source tranche is
                        // ever added as a new one.
                        var listtranches = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetTranchesAsync(dcv);
                        foreach (var tranche in item.ListContrat_Vente_Contenu_Tranche)
                        {
                            var tr = listtranches.FirstOrDefault(t => t.Nb_UT == tranche.Nb_UT);
                            if (tr != null)
                            {
                                tranche.Prix_Transport = tr.Prix_Transport;
                                tranche.Prix_Transport_UVC = tr.Prix_Transport_UVC;
                                tranche.Prix_Net_Net = tr.Prix_Net_Net;
                                tranche.Cout_Supplementaire = tr.Cout_Supplementaire;
                                tranche.Montant_Ajustement_UVC = tr.Montant_Ajustement_UVC;
                                tranche.Prix_Devis = tr.Prix_Devis;
                            }
                        }
                    }
                }
            }
            // Tags the save as an automatic edit before validation.
            viewModel.SetEdition_Automatique_Message("Update alignement des prix automatique");
            return await viewModel.ValidateAsFuncAsync();
        }
        /// <summary>
        /// Prepares and opens the Return_to_Work document for cv, possibly switching its status to
        /// Alloué first. It returns false when the supplier is missing, when a transmission contact
        /// blocks it, and after the document is produced. Only the automatic allocation of another
        /// contract from the same account returns that contract's validation result.
        /// </summary>
        protected static async Task<bool> MAJRepContratAsync(Vue_Contrat_Vente_List cv)
        {
           
            if (cv.Fournisseur == null)
                return false; // Fournisseur manquant

                var viewModelEdition = new Contrat_VenteEditItemViewModel(cv);
            // Other contracts sharing the account of these versions and this delivery address.
            // They are used below to find one still "En cours".
            var listcvaccount = await DataAccessService.Current.Contrat_VenteDataStore.GetContratsFromMemeAccountAsync(viewModelEdition.Versions.Value, viewModelEdition.SelectedClientAdresseLivraison);

            // The tag comes from the first customer foresight entry with a non-empty Mail.
            // Otherwise it comes from the contact of the selected delivery address, when one is
            // set.
            var listcf = await DataAccessService.Current.Customer_ForesightDataStore.GetCustomer_ForesightsAsync(viewModelEdition.AccountDescription);
            string tagcf = null;
            var mail_cf = listcf?.ToList().FirstOrDefault(cf => !string.IsNullOrEmpty(cf.Mail));
            if (mail_cf != null)
            {
                tagcf = mail_cf.Tag_Pro;
            }
            else
            {
                // Si pas de mail alors on prend le contact de l'adresse de livraison de cette version
                if (viewModelEdition.SelectedClientAdresseLivraison.Contact.HasValue)
                {
                    var contact = await DataAccessService.Current.ContactDataStore.GetItemAsync((long)viewModelEdition.SelectedClientAdresseLivraison.Contact);
                    tagcf = contact?.Tag_Pro;
                }
            }
            // Any non-empty Client_Transmission stops the process. The user is warned, and on Yes
            // a contact editor opens preset to the account's Compte. False is returned whatever
            // the answer.
            if (!string.IsNullOrEmpty(cv.Client_Transmission))
            {
                var confirmation = MessageBoxService.Current.ShowMessageBoxWarning_Dialog_YesNo($"Le contrat doit être transmis à '{cv.Client_Transmission}' pour être validé et il ne me semble pas avoir le mail pour envoyer le contrat. Return to Work impossible.");
                if (confirmation == MessageBoxResult.Yes)
                {
                    var viewModelContact = new Client_TransmissionEditItemViewModel_With_List();
                    await viewModelContact.WaitUntilEndOfLoadingAsync();
                    if (viewModelEdition.AccountDescription != null)
                        viewModelContact.SelectedClient = viewModelEdition.AccountDescription.Compte;
                    await new LazyViewModel<Client_TransmissionEditItemViewModel_With_List>(() => viewModelContact).AutoNavigateAsClosingDialogAsync();
                }
                return false;
            }

            IEnumerable<Criteria_With_ListValue> criterias = null;
            List<string> mailcopy = null;
            // When this contract is Alloué and the same account has a contract "En cours", the
            // user may give that contract the same status. Accepting saves it and returns at once
            // without producing the document.
            if (viewModelEdition.SelectedStatut != null)
                if (viewModelEdition.SelectedStatut.Nom == "Alloué")
                {
                    var selecteditem = listcvaccount?.FirstOrDefault(item => item.Statut == "En cours");
                    if (selecteditem != null)
                    {
                        var confirmation = MessageBoxService.Current.ShowMessageBoxWarning_Dialog_YesNo("Un contrat en cours existe pour cet account, voulez-vous le passer à alloué automatiquement ?");
                        if (confirmation == MessageBoxResult.Yes)
                        {
                            var viewModelaccount = new Contrat_VenteEditItemViewModel(selecteditem);
                            viewModelaccount.SelectedStatut = viewModelEdition.SelectedStatut;
                            return await viewModelaccount.ValidateAsFuncAsync();
                        }
                    }
                }

            // Création du modèle de fish
            var modelfish = new Maquette_Return_to_Work { nom = cv.Nom_Cv, code_acc = cv.Code_Acc_Client_Final, libelle_acc = cv.Lib_Acc_Client_Final, ref_client = cv.Ref_Client, ref_ft = cv.Ref_FT, session = cv.Session, debut = cv.Date_Debut_Formation_Emarquee, fin = cv.Date_Fin_Formation_Emarquee };
            // Définition des critères pdF
            string mail1 = null;
            // The criterion names are upper-cased and compared with Compte_Critere. When neither
            // CLIENT INVOICING nor PAYMASTER is present, COMMANDE PAR is used instead.
            var listcriteres = new List<string>();
            listcriteres.Add("CLIENT INVOICING");
            listcriteres.Add("PAYMASTER");
            criterias = cv.CriteresWithListValues.Where(c => listcriteres.Any(cr => cr.ToUpper() == c.Compte_Critere));
            if (!criterias.Any())
                criterias = cv.CriteresWithListValues.Where(c => c.Compte_Critere == "COMMANDE PAR");
            if (criterias != null)
                if (criterias.Any())
                    foreach (var criterecv in criterias)
                    {
                        // A PAYMASTER criterion supplies its first value as mail1 and also adds it
                        // to mailcopy. The loop then continues to the next criterion.
                        if (criterecv.Compte_Critere == "PAYMASTER")
                        {
                            mail1 = criterecv.Values.FirstOrDefault()?.Value.ToString();
                            if (mail1 != null)
                            {
                                if (mailcopy == null)
                                    mailcopy = new List<string>();
                                ((List<string>)mailcopy).Add(mail1);
                            }
                        }
                        else
                        {
                            // For any other criterion the loop stops at the first one. If a value
                            // starts with "ACCOUNT", no address is taken. Otherwise its first
                            // value becomes mail1.
                            if (criterecv.Values.Any(v => v.Value.StartsWith("ACCOUNT")))
                            {
                                listcriteres.Add("COMMANDE PAR");
                                break;
                            }
                            else
                            {
                                mail1 = criterecv.Values.FirstOrDefault()?.Value.ToString();
                                break;
                            }
                        }
                    }
            // With no tag found, the contact editor opens as a dialog. Generation then carries on
            // whatever the user did there.
            if (string.IsNullOrEmpty(tagcf))
            {
                var modelcontact = new Client_TransmissionEditItemViewModel_With_List();
                await modelcontact.WaitUntilEndOfLoadingAsync();
                if (viewModelEdition.AccountDescription != null)
                    modelcontact.SelectedClient = viewModelEdition.AccountDescription.Compte;
                await new LazyViewModel<Client_TransmissionEditItemViewModel_With_List>(() => modelcontact).AutoNavigateAsClosingDialogAsync();
            }
            modelfish.mailto = mail1;
            // Mise à jour du statut
            if (viewModelEdition.SelectedStatut == null || viewModelEdition.SelectedStatut.Nom == "En cours")
            {
                viewModelEdition.SelectedStatutText = "Alloué";
                await viewModelEdition.ValidateAsFuncAsync();
            }
            // Ajout du numéro de contrat dans le modele de fish
            modelfish.numero_de_contrat = viewModelEdition.NumeroText;
            // Recuperation des valeurs utile de chaque version
            var listversions = new List<Return_to_Work_Version>();
            // Each version of the contract produces one Return_to_Work_Version row.
            foreach (var version in viewModelEdition.Versions.Value)
            {
                var returntowork = new Return_to_Work_Version();
                returntowork.num_v = version.NumeroVersion;
                var client = await DataAccessService.Current.ClientDataStore.GetItemAsync(version.Client);
                // Every Version1 detail is converted to its entity and its extra costs are
                // fetched, then all are flattened. The first one labelled AJUSTEMENT gives "amount
                // currency". With none, the field is empty.
                var cout_suppelementaires = (await version.Details_Version1.Value
                        .ForEachAsync<Detail_Contrat_VenteItemViewModel, Vue_Detail_Contrat_Vente_List>(async detail => await detail.GetAsEntity_Vue())).SelectMany(vd => DataAccessService.Current.Cout_SupplementaireDataStore.GetDetail_Contrat_Vente_Cout_SuppAsync(vd).Result);
                var ajustement = cout_suppelementaires.FirstOrDefault(ajust => ajust.Libelle == "AJUSTEMENT");
                returntowork.ajustement = ajustement != null ? $"{ajustement.Montant} {viewModelEdition.SelectedDevise.Nom}" : "";
                returntowork.priorite = version.TextBase?.Zone_4;
                returntowork.commande_par = version.TextBase?.Zone_5;
                returntowork.delai_paiement_client = version.DelaiPaiement;
                returntowork.montant_paiement_client = $"{version.MontantPaiement} {viewModelEdition.SelectedDevise.Nom}";
                returntowork.jour_semaine_paiement = version.JourSemainePaiement;
                returntowork.instruction_de_facturation_client = version.TextBase?.Zone_7;
                returntowork.moment_de_facturation = version.MomentDeFacturation;
                returntowork.marge = $"{version.Description.Marge}%";
                returntowork.plv1 = version.TextBase?.Zone_1;
                returntowork.plv2 = version.TextBase?.Zone_2;
                returntowork.plv3 = version.TextBase?.Zone_3;
                // The discount is multiplied by 100 and formatted "F" in the app culture, then
                // trailing zeros and then the decimal separator are trimmed. For example, 0.125
                // becomes 12.50, then 12.5%, and 0.1 becomes 10.00, then 10%.
                returntowork.remiseplv = $"{((decimal)version.TextBase?.Decimale_1 * 100).ToString("F", viewModelEdition.AppViewModelCurrent.Culture).TrimEnd('0').TrimEnd(viewModelEdition.AppViewModelCurrent.Culture.NumberFormat.NumberDecimalSeparator.ToCharArray())}%";
                returntowork.signe = "…………………………………………………………";
                returntowork.signature = "Nom et signature";
                returntowork.client_vente = client.Description;
                returntowork.client_vente_tel = client.Telephone;
                returntowork.client_vente_email = client.Site_Web;
                // The entry date is written day/month/year without zero padding. Without a date,
                // the field is empty.
                returntowork.date = version.Date_Saisie != null ? $"{((DateTime)version.Date_Saisie).Day}/{((DateTime)version.Date_Saisie).Month}/{((DateTime)version.Date_Saisie).Year}" : "";
                // For this final-client label, the seller name and phone are replaced by fixed
                // values and the email is cleared.
                if (cv.Lib_Acc_Client_Final == "Lincoln")
                {
                    returntowork.client_vente = "NG112 - SOCIETE EXEMPLE SAS";
                    returntowork.client_vente_tel = "+33 100 000000";
                    returntowork.client_vente_email = null;
                }
                // Bank details are written only when the supplier has a BIC. They cover BIC with
                // bank and branch codes, account number with key, the billing currency, and an
                // IBAN line when one exists.
                returntowork.rib = version.Fournisseur.BIC == null ? "" : $"{version.Fournisseur.BIC} {version.Fournisseur.Code_Banque} {version.Fournisseur.Code_Guichet}" +
                                                                      $"\r\n{version.Fournisseur.Numero_Compte} {version.Fournisseur.Cle_Rib}" +
                                                                      $"\r\n(pour {version.Devise_Facturation.Nom})" + (version.Fournisseur.IBAN == null ? "" : $"\r\nIBAN {version.Fournisseur.IBAN}");
                if (version.Client_EmarketingConneXion_Selected != null)
                {
                    var form = await DataAccessService.Current.EcxCustomerFormDataStore.GetForm(version.Client_EmarketingConneXion_Selected.CustomerId);
                    // A form whose Data is null is replaced by an empty view, so customer_id
                    // becomes null and the criteria fallback below applies.
                    returntowork.customer_id = ((EcxCustomerFormDetailsDataView)form.Data ?? new EcxCustomerFormDetailsDataView()).GeneralInformation?.BillerReferenceNumber;
                    
                }
                if (string.IsNullOrEmpty(returntowork.customer_id))
                {
                    // The fallback runs only when a CUSTOMER ID criterion exists. For client 530
                    // the value is read from the RÉFÉRENCE DOSSIER criterion instead.
                    var criteria = version.CriteresWithListValues.FirstOrDefault(crit => crit.Compte_Critere == "CUSTOMER ID");
                    if (criteria != null)
                    {
                        string customer_id = null;
                        if (version.Client.Value != 530)
                            customer_id = (string)criteria.Values.FirstOrDefault()?.Value;
                        else
                            customer_id = version.CriteresWithListValues.FirstOrDefault(c => c.Compte_Critere == "RÉFÉRENCE DOSSIER")?.Values.FirstOrDefault()?.Value.ToString();

                        returntowork.customer_id = customer_id;
                    }
                }
                // VAT
                if (version.Fournisseur.Libelle != "CFP France")
                {
                    // VAT is filled only for suppliers other than that label, and only when there
                    // is a non-zero reference rate or an explicit VAT value.
                    if ((version.Reference_Rate != null && version.Reference_Rate.Value != 0) ||
                        version.VAT.HasValue)
                    {
                        var billingCountry = Countries.Get_Country(version.Client_Adresse_Livraison.Adresse.Adresse_Pays);
                        var shippingCountry = Countries.Get_Country(version.Adresse_Fournisseur.Adresse.Adresse_Pays);
                        var reference = string.Empty;
                        // With VAT set, the checks run in order. VAT 0, billing and shipping
                        // countries on the same continent code, or billing in the EU with shipping
                        // outside FR all give the VAT0 description. Otherwise a positive rate is
                        // written times 100, for example 0.2 as 20, and a negative rate throws. A
                        // null rate leaves the reference empty.
                        if (version.VAT.HasValue)
                        {
                            if (version.VAT == 0)
                                reference = EnumHelper.GetEnumDescription(VAT.VAT0);
                            else if (billingCountry.Code_Continent_Name == shippingCountry.Code_Continent_Name)
                                reference = EnumHelper.GetEnumDescription(VAT.VAT0);
                            else if (billingCountry.Code_Continent_Name == ContinentHelper.GetContinent("EU").Code_Continent_Name &&
                                     shippingCountry.Code_Continent_Name != ContinentHelper.GetContinent("FR").Code_Continent_Name)
                                reference = EnumHelper.GetEnumDescription(VAT.VAT0);
                            else if (version.Reference_Rate != null && version.Reference_Rate.Value > 0)
                                reference = ((decimal)version.Reference_Rate.Value * 100).ToString();
                            else if (version.Reference_Rate != null)
                                throw new Exception("Error rate VAT can not be negative");
                        }
                        else
                        {
                            // This branch runs only when VAT is null, so the earlier condition
                            // guarantees a non-null, non-zero Reference_Rate here.
                            if (version.Reference_Rate.Value == 0)
                                reference = EnumHelper.GetEnumDescription(VAT.VAT0);
                            else
                                reference = ((decimal)version.Reference_Rate.Value * 100).ToString();
                        }
                        returntowork.vat = reference;
                    }
                }
                
                // For client 530 with acceptance type 1, a line naming the billing currency is
                // appended to the billing instructions.
                if (version.Client == 530 &&
                   version.Type_Acceptation != null &&
                   version.Type_Acceptation.Value == 1)
                {
                    returntowork.instruction_de_facturation_client += $"\r\nPour les factures {version.Devise_Facturation.Nom}";
                }

                listversions.Add(returntowork);
            }
            // The header model and all version rows are merged into the Return_to_Work template
            // and opened.
            DocumentService.Current.GenereStringAndOpenModele("Return_to_Work", modelfish, listversions);
            return false;
        }
        /// <summary>
        /// Opens the comparison report only when exactly two contracts are selected. Otherwise an
        /// information message is shown. With SelectedItems null, nothing happens.
        /// </summary>
        protected async Task CompareContratsAsync()
        {
            if (this.SelectedItems != null)
                if (this.SelectedItems.Count() == 2)
                {
                    // Both are sorted by Date_Saisie, so the earlier-entered contract is always
                    // passed as cv1 and the later one as cv2.
                    var identifiant1 = this.SelectedItems.OrderBy(cv => cv.Date_Saisie).FirstOrDefault().Identifiant;
                    var identifiant2 = this.SelectedItems.OrderBy(cv => cv.Date_Saisie).LastOrDefault().Identifiant;

                    var dico = new Dictionary<string, object>();
                    dico.Add("cv1", identifiant1);
                    dico.Add("cv2", identifiant2);

                    await ReportingService.Current.ShowReportAsync(Enums.Rapports.Comparatif_Contrat_Vente, false, null, moreParameters: dico);
                }
                else
                {
                    MessageBoxService.Current.ShowMessageBoxInformation("Merci de sélectionner 2 contrats à comparer, pas plus pas moins.");
                }
        }
        /// <summary>
        /// Runs the point action on the current selection with IsLoading raised. Each contract
        /// returned is then refreshed in the list. A null return refreshes nothing.
        /// </summary>
        protected async Task PointContratMailAsync()
        {
            IsLoading = true;
            var contratsRafraichir = await PointContratAsync(this.SelectedItems);
            IsLoading = false;
            if (contratsRafraichir != null)
                await contratsRafraichir.ForEachAsync(async (x) =>
                       await RefreshList_UpdateItem(x));
        }
        /// <summary>
        /// Wraps one contract in a list for the list overload. A null selectedItem passes an empty
        /// list.
        /// </summary>
        public static async Task PointContratAsync(Vue_Contrat_Vente_List selectedItem)
        {
            var list = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null)
                list.Add(selectedItem);
            await PointContratAsync(list);
        }
        /// <summary>
        /// Same flow as the point action: IsLoading is set during the Halal mail step, then each
        /// returned contract is refreshed in the list.
        /// </summary>
        protected async Task CreateMailHalalAsync()
        {

            IsLoading = true;
            var contratsRafraichir = await CreateMailHalalAsync(this.SelectedItems);
            IsLoading = false;
            if (contratsRafraichir != null)
                await contratsRafraichir.ForEachAsync(async (x) =>
                       await RefreshList_UpdateItem(x));
        }        
        /// <summary>
        /// Single-contract entry point for the Halal mail step. A null contract yields an empty
        /// list, and the list overload is still called.
        /// </summary>
        public static async Task CreateMailHalalAsync(Vue_Contrat_Vente_List selectedItem)
        {
            var list = new List<Vue_Contrat_Vente_List>();
            if (selectedItem != null)
                list.Add(selectedItem);
            await CreateMailHalalAsync(list);
        }


        #endregion Méthodes statiques    
    }
}
