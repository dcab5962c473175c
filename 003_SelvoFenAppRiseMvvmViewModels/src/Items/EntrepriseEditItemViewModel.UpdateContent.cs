/*
 * Loads an enterprise into this edit view model, one awaited step at a time. The base fields are
 * filled first. Then come the read-only flags for the role checkboxes, the initial roles taken
 * from the module the edit was opened from, the default state and status, and the related
 * contacts, bank details, addresses and logo. For a saved enterprise (non-zero Identifiant) the
 * client, supplier, provider and carrier records are read and copied into their properties, and
 * the wasClient, wasFournisseur, wasPrestataire and wasTransporteur flags are recorded for the
 * read-only observables. Change handlers are subscribed last, so loading the values does not
 * trigger them.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows;
using DynamicData;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class EntrepriseEditItemViewModel : ObservableEditItemViewModel<Entreprise>
    {
        /// <summary>
        /// Every data store call is awaited in turn, so each block sees the values set by the
        /// blocks before it. The method's own lookups handle a null item through ?. and ?? 0 and
        /// treat it like an unsaved enterprise: role flags come only from comeFrom and the role
        /// sections are skipped.
        /// </summary>
        public override async Task UpdateContent(Entreprise item)
        {
            await this.UpdateContentSimple(item);

            // Archive is read only after UpdateContentSimple has completed, so Archive_Init takes
            // the value as it stands after that step.
            this.Archive_Init = Archive.Value;

            // WhenAnyValue gives the current combination at once and again whenever wasClient or
            // comeFrom raise a change notification. So when wasClient is set true further down,
            // the client checkbox becomes read-only.
            this.WhenAnyValue(x => x.wasClient, x => x.comeFrom).Select(x => x.Item1 || x.Item2 == ComeFromModuleEntreprise.Client).ToPropertyEx(this, x => x.IsClient_IsReadOnly);
            // The supplier flag is locked when the enterprise already was a supplier, when it was
            // opened from the supplier, carrier or lab module, or when IsTransporteur or
            // IsLaboratoire is currently true. Example: ticking IsLaboratoire sets
            // IsFournisseur_IsReadOnly to true.
            this.WhenAnyValue(x => x.wasFournisseur, x => x.comeFrom, x => x.IsTransporteur.Value, x => x.IsLaboratoire.Value).Select(x => x.Item1 || x.Item2 == ComeFromModuleEntreprise.Fournisseur || x.Item2 == ComeFromModuleEntreprise.Transporteur || x.Item2 == ComeFromModuleEntreprise.Laboratoire || x.Item3 || x.Item4).ToPropertyEx(this,x=>x.IsFournisseur_IsReadOnly);
            this.WhenAnyValue(x => x.wasTransporteur, x => x.comeFrom).Select(x => x.Item1 || x.Item2 == ComeFromModuleEntreprise.Transporteur).ToPropertyEx(this,x=>x.IsTransporteur_IsReadOnly);

            // These are the starting roles from the origin module. For a saved enterprise,
            // IsClient, IsFournisseur, IsPrestataire and IsTransporteur are overwritten below from
            // the data stores, while IsLaboratoire keeps this value within this method.
            IsClient.Value = comeFrom == ComeFromModuleEntreprise.Client;
            // Supplier is implied by three origins. Example: comeFrom == Transporteur sets both
            // IsFournisseur and IsTransporteur to true.
            IsFournisseur.Value = comeFrom == ComeFromModuleEntreprise.Fournisseur || comeFrom == ComeFromModuleEntreprise.Transporteur || comeFrom == ComeFromModuleEntreprise.Laboratoire;
            IsTransporteur.Value = comeFrom == ComeFromModuleEntreprise.Transporteur;
            IsLaboratoire.Value = comeFrom == ComeFromModuleEntreprise.Laboratoire;
            IsPrestataire.Value = comeFrom == ComeFromModuleEntreprise.Prestataire;

            // Etat_Entreprise
            Etat_Entreprise.Value = List_Etat_Entreprise.FirstOrDefault(x => x.Identifiant == 1);

            // Statut
            Statut.Value = List_Statut.FirstOrDefault(x => x.Identifiant == 1);

            // Contact
            Contacts.Value = (await DataAccessService.Current.ContactDataStore.GetContactsOfEntrepriseAsync(item)).AsBindingList();

            // Informations_Bancaire
            Informations_Bancaires.Value = new BindingList<Vue_Informations_Bancaire_Entreprise_List>((await DataAccessService.Current.EntrepriseDataStore.GetInformations_Bancaire_EntrepriseAsync(item)).ToList());

            
            // item?.Identifiant is passed as is, so a null item sends a null id to the address
            // lookup. The returned list is wrapped in a new BindingList.
            Adresse_Entreprises.Value = new BindingList<Vue_Adresse_Entreprise_List>((await DataAccessService.Current.Adresse_EntrepriseDataStore.GetItemsOfEntrepriseAsync(item?.Identifiant)).AsBindingList());

            // Fichier_Logo
            Vue_Fichier_List fichierLogo =
                item?.Fichier_Logo == null
                ? null
                : await DataAccessService.Current.FichierDataStore.GetViewItemAsync(item.Fichier_Logo.Value);
            
            // The logo stays null when the enterprise has no Fichier_Logo or the file lookup finds
            // nothing.
            FichierItemViewModel fichierLogoViewModel = null;
            if (fichierLogo != null)
            {
                fichierLogoViewModel = new FichierItemViewModel(fichierLogo);
            }

            // The property is always assigned, so an earlier logo is cleared when this enterprise
            // has none.
            Fichier_Logo.Value = fichierLogoViewModel;

            // IsClient
            Vue_Client_List myClient = await DataAccessService.Current.ClientDataStore.GetViewItemAsync(item?.Identifiant);
            // The client lookup above runs even for an unsaved enterprise. Only the copying is
            // guarded, so a new enterprise keeps the IsClient value from comeFrom.
            if ((item?.Identifiant ?? 0) != 0)
            {
                IsClient.Value = myClient != null;
                // wasClient records whether a client row exists. It feeds IsClient_IsReadOnly, so
                // an existing client cannot be unticked.
                wasClient = IsClient.Value;

                // This keeps the credit insurance value as loaded, separate from
                // Client_Assurance_Credit, which the user can edit.
                assurance_credit_client_init = ((Client)myClient)?.Assurance_Credit;

                // Lookup lists are matched by Identifiant. With no client row, the nullable
                // comparison matches nothing (unless an entry's Identifiant is itself null), and
                // the selection becomes null.
                Client_Secteur.Value = Client_List_Secteur.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Secteur);
                Client_Salarie_Representant.Value = Client_List_Salarie_Representant.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Salarie_Representant);

                // The stored representative is not in the preloaded list, so that salarie is
                // fetched and added. This lets the selection show the stored value. If the fetch
                // returns null, the selection stays null.
                if (Client_Salarie_Representant.Value == null && ((Client)myClient)?.Salarie_Representant != null)
                {
                    // Salarie non trouvé
                    Vue_Salarie_List salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(((Client)myClient)?.Salarie_Representant);
                    if (salarie != null)
                    {
                        Client_List_Salarie_Representant.Add(salarie);
                        Client_Salarie_Representant.Value = Client_List_Salarie_Representant.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Salarie_Representant);
                    }
                }
                // Client_Salarie_Representant_Init is assigned only when a representative was
                // found. Otherwise it keeps whatever it held before.
                if (Client_Salarie_Representant.Value != null)
                    Client_Salarie_Representant_Init = Client_Salarie_Representant.Value;

                Client_Salarie_ADV.Value = Client_List_Salarie_ADV.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Salarie_ADV);

                // The same fallback is used for the ADV employee, but no initial snapshot is kept
                // here.
                if (Client_Salarie_ADV.Value == null && ((Client)myClient)?.Salarie_ADV != null)
                {
                    // Salarie non trouvé
                    Vue_Salarie_List salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(((Client)myClient)?.Salarie_ADV);
                    if (salarie != null)
                    {
                        Client_List_Salarie_ADV.Add(salarie);
                        Client_Salarie_ADV.Value = Client_List_Salarie_ADV.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Salarie_ADV);
                    }
                }

                Client_Taux_TVA.Value = Client_List_Taux_TVA.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Taux_TVA);
                Client_Delai_Reglement.Value = Client_List_Delai_Reglement.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Delai_Reglement);
                Client_Mode_Reglement.Value = Client_List_Mode_Reglement.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Mode_Reglement);
                Client_Type_Client.Value = Client_List_Type_Client.FirstOrDefault(x => x.Identifiant == ((Client)myClient)?.Type_Client);
                Client_Code.Value = ((Client)myClient)?.Code;
                // A missing client row or a null field gives false here. Livraison_72H and
                // Prospect below fall back to true instead.
                Client_Bloque.Value = ((Client)myClient)?.Bloque ?? false;
                Client_Impression_Facture.Value = ((Client)myClient)?.Impression_Facture ?? false;
                // Unlike most flags, this one falls back to true when there is no client row or
                // the field is null.
                Client_Livraison_72H.Value = ((Client)myClient)?.Livraison_72H ?? true;
                Client_Prospect.Value = ((Client)myClient)?.Prospect ?? true;
                Date_Passage_Prospect_Client.Value = ((Client)myClient)?.Date_Passage_Prospect_Client;
                Client_Nb_Facture_Edition.Value = ((Client)myClient)?.Nb_Facture_Edition;
                Client_Assurance_Credit.Value = ((Client)myClient)?.Assurance_Credit;
                Client_Coefficient_habillage_prix_defaut.Value = ((Client)myClient)?.Coefficient_habillage_prix_defaut;
                Client_Bulletin_Analyse.Value = ((Client)myClient)?.Bulletin_Analyse ?? false;
                Client_Mauvais_Payeur.Value = ((Client)myClient)?.Mauvais_Payeur ?? false;
                Client_Gratuite.Value = ((Client)myClient)?.Gratuite ?? false;
                Client_Export.Value = ((Client)myClient)?.Export ?? false;
                Client_ForceProforma.Value = ((Client)myClient)?.ForceProforma ?? false;
                Client_Blocage_Si_Facture_Non_Payee.Value = ((Client)myClient)?.Blocage_Si_Facture_Non_Payee ?? false;
                Client_Date_Desarchivage.Value = ((Client)myClient)?.Date_Desarchivage;
                // This falls back to a fixed date when there is no client row or Date_Rep is null.
                Client_Date_Rep.Value = ((Client)myClient)?.Date_Rep ?? new DateTime(2024, 10, 01);
                Client_IsRepable.Value = ((Client)myClient)?.IsRepable ?? false;
                Client_IsRepableButNotFacturable.Value = ((Client)myClient)?.IsRepableButNotFacturable ?? false;
                Client_Date_Rep.Value = ((Client)myClient)?.Date_Rep ?? new DateTime(2024, 10, 01);
                Client_Forfait_Transport.Value = ((Client)myClient)?.Forfait_Transport ?? false;
                Client_Compte_Payeur.Value = ((Client)myClient)?.Compte_Payeur;
                Client_Code_Initial = ((Client)myClient)?.Code; // Pour permettre la création d'un nouveau client à partir d'un prospect
                Client_Commentaire.Value = ((Client)myClient)?.Commentaire;
                Client_Commentaire_Facture.Value = ((Client)myClient)?.Commentaire_Facture;
                Client_Commentaire_BA.Value = ((Client)myClient)?.Commentaire_BA;
                Client_Code_Groupement.Value = ((Client)myClient)?.Code_Groupement;
                Client_Generer_Tarif.Value = ((Client)myClient)?.Generer_Tarif ?? false;
                Client_Generer_Tarif_Centrale.Value = ((Client)myClient)?.Generer_Tarif_Centrale ?? false;
                Client_Dep_Client_Force.Value = ((Client)myClient)?.Dep_Client_Force;
                Client_Depart.Value = ((Client)myClient)?.Depart ?? false;
                Client_Franco1.Value = ((Client)myClient)?.Franco1 ?? false;
                Client_Franco2.Value = ((Client)myClient)?.Franco2 ?? false;
                Client_Franco5.Value = ((Client)myClient)?.Franco5 ?? false;
                Client_Franco8.Value = ((Client)myClient)?.Franco8 ?? false;
                Client_Franco10.Value = ((Client)myClient)?.Franco10 ?? false;
                Client_Franco13.Value = ((Client)myClient)?.Franco13 ?? false;
                Client_Franco15.Value = ((Client)myClient)?.Franco15 ?? false;
                Client_Franco21.Value = ((Client)myClient)?.Franco21 ?? false;
                Client_Transport1.Value = ((Client)myClient)?.Transport1;
                Client_Transport2.Value = ((Client)myClient)?.Transport2;
                Client_Transport5.Value = ((Client)myClient)?.Transport5;
                Client_Transport8.Value = ((Client)myClient)?.Transport8;
                Client_Transport10.Value = ((Client)myClient)?.Transport10;
                Client_Transport13.Value = ((Client)myClient)?.Transport13;
                Client_Transport15.Value = ((Client)myClient)?.Transport15;
                Client_Transport21.Value = ((Client)myClient)?.Transport21;
                Client_Depot_Delai_Livraison_En_Heures.Value = ((Client)myClient)?.Depot_Delai_Livraison_En_Heures;
                Client_Direct_Delai_Livraison_En_Heures.Value = ((Client)myClient)?.Direct_Delai_Livraison_En_Heures;
                // The selection is matched on the tuple's Item1 against the stored hours. A null
                // stored value selects only an entry whose Item1 is null.
                Client_Direct_Delai_Livraison_En_Heures_Selected.Value = Client_List_Direct_Delai_Livraison_En_Heures.FirstOrDefault(x => x.Item1 == ((Client)myClient)?.Direct_Delai_Livraison_En_Heures);
                Client_Depot_Delai_Livraison_En_Heures_Selected.Value = Client_List_Depot_Delai_Livraison_En_Heures.FirstOrDefault(x => x.Item1 == ((Client)myClient)?.Depot_Delai_Livraison_En_Heures);
                Client_Packing_List.Value = ((Client)myClient)?.Packing_List ?? false;
            }

            // Client_Transporteur
            List<Client_Transporteur> client_Transporteurs = (await DataAccessService.Current.Client_TransporteurDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList();
            // Each stored carrier link is turned into its display entry from
            // List_Client_Transporteurs, keeping the order the store returned.
            List<Vue_Transporteur_List> vue_Transporteur_Lists = new List<Vue_Transporteur_List>();
            foreach (Client_Transporteur transporteur in client_Transporteurs)
            {
                vue_Transporteur_Lists.Add(List_Client_Transporteurs.FirstOrDefault(x=>x.Identifiant==transporteur.Transporteur));
            }
            // The bound collection is built from the loaded list, and Client_Transporteurs_Base is
            // set to that same list object.
            Client_Transporteurs.Value = vue_Transporteur_Lists.AsObservableCollection();
            Client_Transporteurs_Base = vue_Transporteur_Lists;

            // As for the client, the supplier lookup runs first and its values are copied only for
            // a saved enterprise.
            var myFournisseur = await DataAccessService.Current.FournisseurDataStore.GetViewItemAsync(item?.Identifiant);
            if ((item?.Identifiant ?? 0) != 0)
            {

                IsFournisseur.Value = myFournisseur != null;
                // wasFournisseur is one of the inputs of IsFournisseur_IsReadOnly.
                wasFournisseur = IsFournisseur.Value;

                Fournisseur_Secteur.Value = Fournisseur_List_Secteur.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Secteur);
                Fournisseur_Incoterm.Value = Fournisseur_List_Incoterm.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Incoterm);
                Fournisseur_Taux_TVA.Value = Fournisseur_List_Taux_TVA.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Taux_TVA);
                Fournisseur_Delai_Reglement.Value = Fournisseur_List_Delai_Reglement.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Delai_Reglement);
                Fournisseur_Mode_Reglement.Value = Fournisseur_List_Mode_Reglement.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Mode_Reglement);
                Fournisseur_Devise.Value = Fournisseur_List_Devise.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Devise);
                Fournisseur_Forfait_Transport.Value = ((Fournisseur)myFournisseur)?.Forfait_Transport ?? false;
                Fournisseur_Maritime.Value = ((Fournisseur)myFournisseur)?.Maritime ?? false;
                Fournisseur_Remise_Documentaire.Value = ((Fournisseur)myFournisseur)?.Remise_Documentaire ?? false;
                Fournisseur_Echange_Palette_Obligatoire.Value = ((Fournisseur)myFournisseur)?.Echange_Palette_Obligatoire ?? false;
                Fournisseur_Agent.Value = Fournisseur_List_Agent.FirstOrDefault(x => x.Identifiant == ((Fournisseur)myFournisseur)?.Agent);
                Fournisseur_Code.Value = ((Fournisseur)myFournisseur)?.Code;
                Fournisseur_Bloque.Value = ((Fournisseur)myFournisseur)?.Bloque ?? false;
                Fournisseur_Grand_Import.Value = ((Fournisseur)myFournisseur)?.Grand_Import ?? false;
                Fournisseur_Date_Debut_Fermeture.Value = ((Fournisseur)myFournisseur)?.Date_Debut_Fermeture;
                Fournisseur_Date_Fin_Fermeture.Value = ((Fournisseur)myFournisseur)?.Date_Fin_Fermeture;
                // This falls back to 30 when there is no supplier row or the field is null.
                Fournisseur_Tranche_Tarif.Value = ((Fournisseur)myFournisseur)?.Tranche_Tarif ?? 30;
                Fournisseur_Incoterm_Assurance.Value = ((Fournisseur)myFournisseur)?.Incoterm_Assurance;
                Fournisseur_Incoterm_Droit_Douane.Value = ((Fournisseur)myFournisseur)?.Incoterm_Droit_Douane;
                Fournisseur_Incoterm_Fret_Maritime.Value = ((Fournisseur)myFournisseur)?.Incoterm_Fret_Maritime;
                Fournisseur_Incoterm_Transport.Value = ((Fournisseur)myFournisseur)?.Incoterm_Transport;
                Fournisseur_Incoterm_Ville.Value = ((Fournisseur)myFournisseur)?.Incoterm_Ville;
                Fournisseur_Compte_Payeur.Value = ((Fournisseur)myFournisseur)?.Compte_Payeur;
                Fournisseur_Commentaire.Value = ((Fournisseur)myFournisseur)?.Commentaire;
                // This falls back to 2 when there is no supplier row or the field is null.
                Fournisseur_Nb_Jrs_Livraison.Value = ((Fournisseur)myFournisseur)?.Nb_Jrs_Livraison ?? 2;
                Fournisseur_Lot_Definition.Value = ((Fournisseur)myFournisseur)?.Lot_Definition;
                Fournisseur_Lot_Mode_Identification_UVC.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_UVC;
                Fournisseur_Lot_Mode_Identification_UVC_DDM.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_UVC_DDM;
                Fournisseur_Lot_Mode_Identification_Colis.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_Colis;
                Fournisseur_Lot_Mode_Identification_Colis_DDM.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_Colis_DDM;
                Fournisseur_Lot_Definition_En.Value = ((Fournisseur)myFournisseur)?.Lot_Definition_En;
                Fournisseur_Lot_Mode_Identification_UVC_En.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_UVC_En;
                Fournisseur_Lot_Mode_Identification_UVC_DDM_En.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_UVC_DDM_En;
                Fournisseur_Lot_Mode_Identification_Colis_En.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_Colis_En;
                Fournisseur_Lot_Mode_Identification_Colis_DDM_En.Value = ((Fournisseur)myFournisseur)?.Lot_Mode_Identification_Colis_DDM_En;
            }

            var myPrestataire = await DataAccessService.Current.PrestataireDataStore.GetViewItemAsync(item?.Identifiant);
            if ((item?.Identifiant ?? 0) != 0)
            {
                // Only the provider's sector is copied. wasPrestataire records whether the
                // provider row existed.
                IsPrestataire.Value = myPrestataire != null;
                wasPrestataire = IsPrestataire.Value;

                Prestataire_Secteur_Prestataire.Value = Prestataire_List_Secteur_Prestataire.FirstOrDefault(x => x.Identifiant == ((Prestataire)myPrestataire)?.Secteur_Prestataire);
            }

            var myTransporteur = await DataAccessService.Current.TransporteurDataStore.GetViewItemAsync(item?.Identifiant);
            // The carrier's detail fields are copied here. The role flag is set in the next
            // guarded block.
            if((item?.Identifiant ?? 0) != 0)
            {
                Transporteur_Commentaire_Transporteur.Value=((Transporteur)myTransporteur)?.Commentaire_Transporteur;
                Transporteur_Identifiant_Client.Value=((Transporteur)myTransporteur)?.Identifiant_Client;
                Transporteur_Non_Echange_Palette.Value=((Transporteur)myTransporteur)?.Non_Echange_Palette ?? false;
                Transporteur_URL_Tracking.Value=((Transporteur)myTransporteur)?.URL_Tracking;
                // Each subcontracting row is wrapped in its own item view model and collected into
                // a binding list. The property is assigned directly, not through .Value.
                Transporteur_ListTransporteur_Sous_Traitance = (await DataAccessService.Current.Transporteur_Sous_TraitanceDataStore.GetItemsOfTransporteurAsync(item?.Identifiant ?? 0)).Select(x => new Transporteur_Sous_TraitanceItemViewModel(x)).ToList().AsBindingList();
            }
            if((item?.Identifiant ?? 0) != 0)
            {
                // IsTransporteur.Value is one of the inputs of IsFournisseur_IsReadOnly, so an
                // existing carrier also locks the supplier checkbox.
                IsTransporteur.Value = myTransporteur != null;
                wasTransporteur = IsTransporteur.Value;

                Transporteur_URL_Tracking.Value=((Transporteur)myTransporteur)?.URL_Tracking;
                // The carrier's VAT rate is matched by Identifiant. With no carrier row the
                // selection becomes null.
                Taux_TVA_Transport.Value=List_Taux_TVA_Transport.FirstOrDefault(x=>x.Identifiant== ((Transporteur)myTransporteur)?.Taux_TVA_Transport);
            }

            // WhenAnyValue emits the current value as soon as it is subscribed. Skip(1) drops that
            // first value, so the handler runs only on later edits and not on the value just
            // loaded. Subscribing after all loading is done keeps the assignments above from
            // calling these handlers.
            Client_Compte_Payeur.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientComptePayeurChanged);
            Client_Secteur.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientSecteurChanged);
            Client_Code.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientCodeChanged);
            Client_Generer_Tarif.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientGenererTarifChanged);
            Client_Generer_Tarif_Centrale.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientGenererTarifCentraleChanged);
            EDI_BL.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnEdiBlChanged);
            EDI_Facture.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnEdiFactureChanged);
            Client_Forfait_Transport.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnForcerDepartChanged);
            Fournisseur_Maritime.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnFournisseurDelaiLongChanged);
            // There is no Skip here, so OnClientDirectDelaiChanged runs once right away with the
            // loaded selection, and again on each change.
            Client_Direct_Delai_Livraison_En_Heures_Selected.WhenAnyValue(x => x.Value).Subscribe(OnClientDirectDelaiChanged);
            // This also has no Skip, so OnClientDepotDelaiChanged runs at once with the loaded
            // depot delay selection, and again on each change.
            Client_Depot_Delai_Livraison_En_Heures_Selected.WhenAnyValue(x => x.Value).Subscribe(OnClientDepotDelaiChanged);
            Client_Salarie_Representant.WhenAnyValue(x => x.Value).Skip(1).Subscribe(OnClientSalarieRepresentantChanged);
        }
    }
}
