using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Constructor of the company edit screen, opened from a list page (client, supplier, carrier,
    /// laboratory or service provider) that sets the company's role on a new company.
    /// </summary>
    public partial class EntrepriseEditItemViewModel
    {
        public EntrepriseEditItemViewModel(Entreprise itemEntreprise, ComeFromModuleEntreprise comeFrom, string identifierFromAnotherModule = null)
            : base(itemEntreprise, x => x?.Identifiant, ResourceKeys.Entreprise_Edit_Title_Create, ResourceKeys.Entreprise_Edit_Title_Update, x => x?.Raison_Sociale, identifierFromAnotherModule)
        {
            this.comeFrom = comeFrom;
            Code = new();
            Code_Fournisseur = new();
            Client_Salarie_Representant = new();
            Adresse_Entreprises = new();
            Client_Messagerie = new();
            Client_Backorder = new();
            Client_Assurance_Credit = new();
            Client_Assurance_Credit_Demande = new();
            Client_Montant_Livraison_Gratuite = new();
            Contact_Principal = new();
            Condition_Reglement = new();
            Client_Comptabilite_Echeance = new();
            Client_Solde_En_Cours_OF = new();
            Client_Comptabilite_RETE = new();
            Client_Delai_Paiement = new();
            Client_Comptabilite_Lettrage = new();
            Client_Comptabilite_Boost = new();
            Client_Impaye_OF = new();
            Entreprise_Compte_Payeur = new();
            Client_Transporteurs = new();
            Client_Direct_Delai_Livraison_En_Heures = new();
            Client_Direct_Delai_Livraison_En_Heures_Selected = new();
            Client_Depot_Delai_Livraison_En_Heures = new();
            Client_Depot_Delai_Livraison_En_Heures_Selected = new();
            Client_Packing_List = new();
            Prestataire_Secteur_Prestataire = new();
            Fournisseur_Code = new();
            Fournisseur_Bloque = new();
            Fournisseur_Tranche_Tarif = new();
            Fournisseur_Date_Debut_Fermeture = new();
            Fournisseur_Date_Fin_Fermeture = new();
            Fournisseur_Compte_Payeur = new();
            Fournisseur_Commentaire = new();
            Fournisseur_Incoterm_Ville = new();
            Fournisseur_Incoterm_Droit_Douane = new();
            Fournisseur_Grand_Import = new();
            Fournisseur_Incoterm_Fret_Maritime = new();
            Fournisseur_Incoterm_Transport = new();
            Fournisseur_Incoterm_Assurance = new();
            Fournisseur_Nb_Jrs_Livraison = new();
            Fournisseur_Secteur = new();
            Fournisseur_Incoterm = new();
            Fournisseur_Taux_TVA = new();
            Fournisseur_Mode_Reglement = new();
            Fournisseur_Delai_Reglement = new();
            Fournisseur_Devise = new();
            Fournisseur_Forfait_Transport = new();
            Fournisseur_Maritime = new();
            Fournisseur_Remise_Documentaire = new();
            Fournisseur_Echange_Palette_Obligatoire = new();
            Fournisseur_Agent = new();
            Fournisseur_Lot_Definition = new();
            Fournisseur_Lot_Mode_Identification_UVC = new();
            Fournisseur_Lot_Mode_Identification_UVC_DDM = new();
            Client_Coefficient_habillage_prix_defaut = new();
            Client_Bulletin_Analyse = new();
            Client_Mauvais_Payeur = new();
            Client_Forfait_Transport = new();
            Client_Compte_Payeur = new();
            Client_Commentaire = new();
            Client_Commentaire_Facture = new();
            Client_Commentaire_BA = new();
            Client_Code_Groupement = new();
            Client_Objet_Facture_Client = new();
            Date_Passage_Prospect_Client = new();
            Client_Gratuite = new();
            Client_ForceProforma = new();
            Client_Blocage_Si_Facture_Non_Payee = new();
            Client_Date_Desarchivage = new();
            Client_Date_Rep = new();
            Client_IsRepable = new();
            Client_IsRepableButNotFacturable = new();
            Client_Export = new();
            Client_Generer_Tarif = new();
            Client_Generer_Tarif_Centrale = new();
            Client_Dep_Client_Force = new();
            Client_Depart = new();
            Client_Franco1 = new();
            Client_Franco2 = new();
            Client_Franco5 = new();
            Client_Franco8 = new();
            Client_Franco10 = new();
            Client_Franco13 = new();
            Client_Franco15 = new();
            Client_Franco21 = new();
            Client_Transport1 = new();
            Client_Transport2 = new();
            Client_Transport5 = new();
            Client_Transport8 = new();
            Client_Transport10 = new();
            Client_Transport13 = new();
            Client_Transport15 = new();
            Client_Transport21 = new();
            Client_Salarie_ADV = new();
            Client_Secteur = new();
            Client_Taux_TVA = new();
            Client_Mode_Reglement = new();
            Client_Delai_Reglement = new();
            Client_Type_Client = new();
            Facture_Mail = new();
            Email_Commande_Achat = new();
            Email_Bon_Livraison_Client = new();
            Email_Commande_Client = new();
            Email_Contrat_Achat = new();
            Email_Contrat_Vente = new();
            Email_Ordre_Transport = new();
            Email_Bon_Analyse = new();
            Email_Reclamation = new();
            Email_Fiche_Technique = new();
            Email_Livraison_CEE = new();
            Email_RnD = new();
            Archive = new();
            Commentaire_Archive = new();
            Commentaire_Libre = new();
            EDI_GLN = new();
            EDI_Facture = new();
            EDI_BL = new();
            EDI_Facture_Date = new();
            EDI_BL_Date = new();
            Etat_Entreprise = new();
            Statut = new();
            Fichier_Logo = new();
            creditsafe_date_get_report = new();
            creditsafe_rating_note = new();
            creditsafe_credit_limit = new();
            creditsafe_credit_limit_currency = new();
            creditsafe_id = new();
            creditsafe_provider_value = new();
            creditsafe_provider_description = new();
            creditsafe_safenumber = new();
            Contacts = new();
            Informations_Bancaires = new();
            Client_Livraison_72H = new();
            Client_Prospect = new();
            Client_Code = new();
            Client_Bloque = new();
            Client_Impression_Facture = new();
            Client_Nb_Facture_Edition = new();
            EndConstructor();
        }
    }
}
