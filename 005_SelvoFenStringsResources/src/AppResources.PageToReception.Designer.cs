namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une ressource fortement typée de classe pour la recherche de chaînes localisées, etc.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dashboards.
        /// </summary>
        public static string Page_Dashboards_Groupe {
            get {
                return ResourceManager.GetString("Page_Dashboards_Groupe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptabilités.
        /// </summary>
        public static string Page_Gestion_Categorie_Comptabilite {
            get {
                return ResourceManager.GetString("Page_Gestion_Categorie_Comptabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarifs Transporteurs.
        /// </summary>
        public static string Page_Logistique_Categorie_Tarifs {
            get {
                return ResourceManager.GetString("Page_Logistique_Categorie_Tarifs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transports.
        /// </summary>
        public static string Page_Logistique_Categorie_Transports {
            get {
                return ResourceManager.GetString("Page_Logistique_Categorie_Transports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demandes.
        /// </summary>
        public static string Page_Mon_Compte_Categorie_Gestionnaire_Demandes {
            get {
                return ResourceManager.GetString("Page_Mon_Compte_Categorie_Gestionnaire_Demandes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon Compte.
        /// </summary>
        public static string Page_Mon_Compte_Categorie_Mon_Compte {
            get {
                return ResourceManager.GetString("Page_Mon_Compte_Categorie_Mon_Compte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses.
        /// </summary>
        public static string Page_Parametres_Categorie_Adresses {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Adresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article FT.
        /// </summary>
        public static string Page_Parametres_Categorie_ArticleFTs {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_ArticleFTs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles.
        /// </summary>
        public static string Page_Parametres_Categorie_Articles {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commerciaux.
        /// </summary>
        public static string Page_Parametres_Categorie_Commerciaux {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Commerciaux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enteprises.
        /// </summary>
        public static string Page_Parametres_Categorie_Enteprises {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Enteprises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrepôts.
        /// </summary>
        public static string Page_Parametres_Categorie_Entrepots {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Entrepots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprises.
        /// </summary>
        public static string Page_Parametres_Categorie_Entreprises {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Entreprises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Factures.
        /// </summary>
        public static string Page_Parametres_Categorie_Factures {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Factures", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Financiers.
        /// </summary>
        public static string Page_Parametres_Categorie_Financiers {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Financiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramétrage Applicatif.
        /// </summary>
        public static string Page_Parametres_Categorie_Parametrage_Application {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Parametrage_Application", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personnes.
        /// </summary>
        public static string Page_Parametres_Categorie_Personnes {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Personnes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qualités.
        /// </summary>
        public static string Page_Parametres_Categorie_Qualites {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Qualites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sécurités.
        /// </summary>
        public static string Page_Parametres_Categorie_Securites {
            get {
                return ResourceManager.GetString("Page_Parametres_Categorie_Securites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonctionnalités Préparateur.
        /// </summary>
        public static string Page_Preparateur_Categorie_Fonctionnalites_Preparateur {
            get {
                return ResourceManager.GetString("Page_Preparateur_Categorie_Fonctionnalites_Preparateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Demandes.
        /// </summary>
        public static string Page_Qualite_Categorie_Demandes {
            get {
                return ResourceManager.GetString("Page_Qualite_Categorie_Demandes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gestion des analyses.
        /// </summary>
        public static string Page_Qualite_Categorie_Gestion_Analyses {
            get {
                return ResourceManager.GetString("Page_Qualite_Categorie_Gestion_Analyses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indicateurs.
        /// </summary>
        public static string Page_Qualite_Categorie_Indicateurs {
            get {
                return ResourceManager.GetString("Page_Qualite_Categorie_Indicateurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres d&apos;Analyses.
        /// </summary>
        public static string Page_Qualite_Categorie_Parametres_Analyses {
            get {
                return ResourceManager.GetString("Page_Qualite_Categorie_Parametres_Analyses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Traçabilité.
        /// </summary>
        public static string Page_Qualite_Categorie_Tracabilite {
            get {
                return ResourceManager.GetString("Page_Qualite_Categorie_Tracabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprises.
        /// </summary>
        public static string Page_Repertoire_Categorie_Entreprises {
            get {
                return ResourceManager.GetString("Page_Repertoire_Categorie_Entreprises", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personnes.
        /// </summary>
        public static string Page_Repertoire_Categorie_Personnes {
            get {
                return ResourceManager.GetString("Page_Repertoire_Categorie_Personnes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestataires.
        /// </summary>
        public static string Page_Repertoire_Categorie_Prestataires {
            get {
                return ResourceManager.GetString("Page_Repertoire_Categorie_Prestataires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi Commercial.
        /// </summary>
        public static string Page_Repertoire_Categorie_Suivi_Commercial {
            get {
                return ResourceManager.GetString("Page_Repertoire_Categorie_Suivi_Commercial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salariés.
        /// </summary>
        public static string Page_RH_Categorie_Gestion_Salaries {
            get {
                return ResourceManager.GetString("Page_RH_Categorie_Gestion_Salaries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles.
        /// </summary>
        public static string Page_Stocks_Categorie_Articles {
            get {
                return ResourceManager.GetString("Page_Stocks_Categorie_Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptabilités.
        /// </summary>
        public static string Page_Stocks_Categorie_Comptabilite {
            get {
                return ResourceManager.GetString("Page_Stocks_Categorie_Comptabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inventaires.
        /// </summary>
        public static string Page_Stocks_Categorie_Inventaires {
            get {
                return ResourceManager.GetString("Page_Stocks_Categorie_Inventaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes.
        /// </summary>
        public static string Page_Stocks_Categorie_Palettes {
            get {
                return ResourceManager.GetString("Page_Stocks_Categorie_Palettes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Stocks.
        /// </summary>
        public static string Page_Stocks_Categorie_Stocks {
            get {
                return ResourceManager.GetString("Page_Stocks_Categorie_Stocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commerces.
        /// </summary>
        public static string Page_Ventes_Categorie_Commerces {
            get {
                return ResourceManager.GetString("Page_Ventes_Categorie_Commerces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrats Datés.
        /// </summary>
        public static string Page_Ventes_Categorie_Contrats_Date {
            get {
                return ResourceManager.GetString("Page_Ventes_Categorie_Contrats_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facturations.
        /// </summary>
        public static string Page_Ventes_Categorie_Facturations {
            get {
                return ResourceManager.GetString("Page_Ventes_Categorie_Facturations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promos.
        /// </summary>
        public static string Page_Ventes_Categorie_Promos {
            get {
                return ResourceManager.GetString("Page_Ventes_Categorie_Promos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réclamations.
        /// </summary>
        public static string Page_Ventes_Categorie_Reclamations {
            get {
                return ResourceManager.GetString("Page_Ventes_Categorie_Reclamations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes.
        /// </summary>
        public static string Palette_Module_Title {
            get {
                return ResourceManager.GetString("Palette_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réservations.
        /// </summary>
        public static string Palette_Reservation_Module_Title {
            get {
                return ResourceManager.GetString("Palette_Reservation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelle Réservation.
        /// </summary>
        public static string Palette_Reservations_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Palette_Reservations_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition.
        /// </summary>
        public static string Palette_Reservations_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Palette_Reservations_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos Bancaires.
        /// </summary>
        public static string ParametersBankInformationPageTitle {
            get {
                return ResourceManager.GetString("ParametersBankInformationPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configs Groupe.
        /// </summary>
        public static string ParametersGroupPageTitle {
            get {
                return ResourceManager.GetString("ParametersGroupPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Infos Entreprise.
        /// </summary>
        public static string Parametre_Entreprise_Module_Title {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvelles Informations.
        /// </summary>
        public static string Parametre_Entreprise_Page_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_Page_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edition.
        /// </summary>
        public static string Parametre_Entreprise_Page_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_Page_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Adresse_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Adresse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bon de livraison / Bas de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Bon_Livraison_Bas_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Bon_Livraison_Bas_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande / Bas de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Commande_Pied_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Commande_Pied_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat Achat / Bas de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Contrat_Achat_Bas_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Contrat_Achat_Bas_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat de vente / Bas de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Contrat_Vente_Bas_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Contrat_Vente_Bas_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture / Bas de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Facture_Bas_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Facture_Bas_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture / Pied de page.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Facture_Pied_Page_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Facture_Pied_Page_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fax.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Fax_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Fax_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Capital Social.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_InfoEntrepriseCapital_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_InfoEntrepriseCapital_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libelle.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Libelle_Entreprise_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Libelle_Entreprise_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Libelle_Entreprise3_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Libelle_Entreprise3_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIret.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Siret_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Siret_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_Telephone_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_Telephone_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA.
        /// </summary>
        public static string Parametre_Entreprise_ParamEntreprise_TVA_Intra_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamEntreprise_TVA_Intra_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles / Marge prix d&apos;achat.
        /// </summary>
        public static string Parametre_Entreprise_ParamMail_Article_Marge_Prix_Achat_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamMail_Article_Marge_Prix_Achat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande client / Assurance crédit.
        /// </summary>
        public static string Parametre_Entreprise_ParamMail_Commande_Client_Assurance_Credit_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamMail_Commande_Client_Assurance_Credit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprises / VIES.
        /// </summary>
        public static string Parametre_Entreprise_ParamMail_Entreprisee_VIES_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamMail_Entreprisee_VIES_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Factures / Retard paiement.
        /// </summary>
        public static string Parametre_Entreprise_ParamMail_Facture_Retard_Paiement_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_ParamMail_Facture_Retard_Paiement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emails.
        /// </summary>
        public static string Parametre_Entreprise_TabItem_Emails_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_TabItem_Emails_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations Entreprise.
        /// </summary>
        public static string Parametre_Entreprise_TabItem_Informations_Entreprise_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_TabItem_Informations_Entreprise_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rapports.
        /// </summary>
        public static string Parametre_Entreprise_TabItem_Rapports_Label {
            get {
                return ResourceManager.GetString("Parametre_Entreprise_TabItem_Rapports_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une particularité de conditionnement.
        /// </summary>
        public static string Particularite_Conditionnement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une particularité de conditionnement.
        /// </summary>
        public static string Particularite_Conditionnement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Particularité de Conditionnement.
        /// </summary>
        public static string Particularite_Conditionnement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un Libelle.
        /// </summary>
        public static string Particularite_Conditionnement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type Conditionnement.
        /// </summary>
        public static string Particularite_Conditionnement_Formulaire_Type_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Formulaire_Type_Conditionnement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Particularitée Conditionnements.
        /// </summary>
        public static string Particularite_Conditionnement_Module_Title {
            get {
                return ResourceManager.GetString("Particularite_Conditionnement_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un pays.
        /// </summary>
        public static string Pays_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Pays_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un pays.
        /// </summary>
        public static string Pays_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Pays_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pays.
        /// </summary>
        public static string Pays_Formulaire_Code_Label {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Code_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code pays Logipal.
        /// </summary>
        public static string Pays_Formulaire_Code_Logipal_Label {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Code_Logipal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir le code du pays.
        /// </summary>
        public static string Pays_Formulaire_Code_Watermark {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Code_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Pays_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir le libellé du pays.
        /// </summary>
        public static string Pays_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salaire moyen en France.
        /// </summary>
        public static string Pays_Formulaire_Salaire_Label {
            get {
                return ResourceManager.GetString("Pays_Formulaire_Salaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string Pays_Module_Title {
            get {
                return ResourceManager.GetString("Pays_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un plan de contrôle.
        /// </summary>
        public static string Plan_Controle_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Plan_Controle_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un plan de contrôle.
        /// </summary>
        public static string Plan_Controle_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Plan_Controle_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article analysé.
        /// </summary>
        public static string Plan_Controle_Formulaire_Article_Analyse_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Article_Analyse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article.
        /// </summary>
        public static string Plan_Controle_Formulaire_Article_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Article_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Plan_Controle_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir un commentaire.
        /// </summary>
        public static string Plan_Controle_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de la demande.
        /// </summary>
        public static string Plan_Controle_Formulaire_Date_Demande_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Date_Demande_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Plan_Controle_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string Plan_Controle_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers.
        /// </summary>
        public static string Plan_Controle_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations Générales.
        /// </summary>
        public static string Plan_Controle_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat.
        /// </summary>
        public static string Plan_Controle_Formulaire_Resultat_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Resultat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente.
        /// </summary>
        public static string Plan_Controle_Formulaire_Resultat_Libelle_En_Attente_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Resultat_Libelle_En_Attente_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refusé.
        /// </summary>
        public static string Plan_Controle_Formulaire_Resultat_Libelle_Refuse_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Resultat_Libelle_Refuse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Résultat.
        /// </summary>
        public static string Plan_Controle_Formulaire_Resultat_Libelle_Resultat_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Resultat_Libelle_Resultat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type du plan de contrôle.
        /// </summary>
        public static string Plan_Controle_Formulaire_Type_Plan_Controle_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Type_Plan_Controle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En Attente.
        /// </summary>
        public static string Plan_Controle_Formulaire_Verifie_En_Attente_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Verifie_En_Attente_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifié.
        /// </summary>
        public static string Plan_Controle_Formulaire_Verifie_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Verifie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifié.
        /// </summary>
        public static string Plan_Controle_Formulaire_Verifie_Libelle_Verifie_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Verifie_Libelle_Verifie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Refusé.
        /// </summary>
        public static string Plan_Controle_Formulaire_Verifie_Refuse_Label {
            get {
                return ResourceManager.GetString("Plan_Controle_Formulaire_Verifie_Refuse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Plans de Contrôles.
        /// </summary>
        public static string Plan_Controle_Module_Title {
            get {
                return ResourceManager.GetString("Plan_Controle_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un point propreté Entrepot.
        /// </summary>
        public static string Point_Proprete_Entrepot_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Point_Proprete_Entrepot_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un point propreté Entrepot.
        /// </summary>
        public static string Point_Proprete_Entrepot_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Point_Proprete_Entrepot_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Points de propretés Entrepot.
        /// </summary>
        public static string Point_Proprete_Entrepot_Module_Title {
            get {
                return ResourceManager.GetString("Point_Proprete_Entrepot_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une politique commerciale.
        /// </summary>
        public static string PolCom_Edit_Title_Create {
            get {
                return ResourceManager.GetString("PolCom_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une politique commerciale.
        /// </summary>
        public static string PolCom_Edit_Title_Update {
            get {
                return ResourceManager.GetString("PolCom_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Politiques Commerciales.
        /// </summary>
        public static string PolCom_Module_Title {
            get {
                return ResourceManager.GetString("PolCom_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etiquetage.
        /// </summary>
        public static string PreparateurMenuPageEtiquetageAction {
            get {
                return ResourceManager.GetString("PreparateurMenuPageEtiquetageAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réception.
        /// </summary>
        public static string PreparateurMenuPageReceptionFlottanteAction {
            get {
                return ResourceManager.GetString("PreparateurMenuPageReceptionFlottanteAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PreParateur.
        /// </summary>
        public static string PreparateurPageTitle {
            get {
                return ResourceManager.GetString("PreparateurPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Preparation_Adresse_Depot {
            get {
                return ResourceManager.GetString("Preparation_Adresse_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Destination Final.
        /// </summary>
        public static string Preparation_Adresse_DepotToGo {
            get {
                return ResourceManager.GetString("Preparation_Adresse_DepotToGo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparations de Commandes.
        /// </summary>
        public static string Preparation_Commande_Module_Title {
            get {
                return ResourceManager.GetString("Preparation_Commande_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.Palette.
        /// </summary>
        public static string Preparation_Palette {
            get {
                return ResourceManager.GetString("Preparation_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UVC Pris.
        /// </summary>
        public static string Preparation_Qte_Picked {
            get {
                return ResourceManager.GetString("Preparation_Qte_Picked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UVC Prendre.
        /// </summary>
        public static string Preparation_Qte_ToPick_UVC {
            get {
                return ResourceManager.GetString("Preparation_Qte_ToPick_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Préparer les commandes pour le depot {0}.
        /// </summary>
        public static string Preparer_Commandes_Depot_Don {
            get {
                return ResourceManager.GetString("Preparer_Commandes_Depot_Don", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prestataires.
        /// </summary>
        public static string Prestataire_Module_Title {
            get {
                return ResourceManager.GetString("Prestataire_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etiquette Adresse Utilisateur.
        /// </summary>
        public static string Print_Etiquettes_Adresse_Depot {
            get {
                return ResourceManager.GetString("Print_Etiquettes_Adresse_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de debut.
        /// </summary>
        public static string Promo_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin.
        /// </summary>
        public static string Promo_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles.
        /// </summary>
        public static string Promo_Formulaire_Groupe_Articles {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Groupe_Articles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clients.
        /// </summary>
        public static string Promo_Formulaire_Groupe_Clients {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Groupe_Clients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtres Appliqués.
        /// </summary>
        public static string Promo_Formulaire_Groupe_Filtre {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Groupe_Filtre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseurs.
        /// </summary>
        public static string Promo_Formulaire_Groupe_Fournisseurs {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Groupe_Fournisseurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à General.
        /// </summary>
        public static string Promo_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libelle.
        /// </summary>
        public static string Promo_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Renseigner un libellé pour la promotion.
        /// </summary>
        public static string Promo_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qté Supp Client.
        /// </summary>
        public static string Promo_Formulaire_Supplementaire_Label {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Supplementaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string Promo_Formulaire_Valeur_Label {
            get {
                return ResourceManager.GetString("Promo_Formulaire_Valeur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une promotion fournisseur en cascade.
        /// </summary>
        public static string Promo_Fournisseur_Cascade_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Promo_Fournisseur_Cascade_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une promotion fournisseur en cascade.
        /// </summary>
        public static string Promo_Fournisseur_Cascade_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Promo_Fournisseur_Cascade_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promotions Fournisseurs en Cascade.
        /// </summary>
        public static string Promo_Fournisseur_Cascade_Module_Title {
            get {
                return ResourceManager.GetString("Promo_Fournisseur_Cascade_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promos Fournisseurs.
        /// </summary>
        public static string Promo_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Promo_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promotions Disponibles.
        /// </summary>
        public static string Promo_Module_Title {
            get {
                return ResourceManager.GetString("Promo_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une promotion.
        /// </summary>
        public static string Promos_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Promos_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une promotion.
        /// </summary>
        public static string Promos_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Promos_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une propriété.
        /// </summary>
        public static string Propriete_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Propriete_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une propriété.
        /// </summary>
        public static string Propriete_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Propriete_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie de la propriété.
        /// </summary>
        public static string Propriete_Formulaire_Categorie_Propriete_Label {
            get {
                return ResourceManager.GetString("Propriete_Formulaire_Categorie_Propriete_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vrai ou Faux.
        /// </summary>
        public static string Propriete_Formulaire_IsBool_Label {
            get {
                return ResourceManager.GetString("Propriete_Formulaire_IsBool_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Propriete_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Propriete_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir le libellé de la propriété.
        /// </summary>
        public static string Propriete_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Propriete_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Propriété.
        /// </summary>
        public static string Propriete_Module_Title {
            get {
                return ResourceManager.GetString("Propriete_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une provision.
        /// </summary>
        public static string Provision_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Provision_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une provision.
        /// </summary>
        public static string Provision_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Provision_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Provisions.
        /// </summary>
        public static string Provision_Module_Title {
            get {
                return ResourceManager.GetString("Provision_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alertes.
        /// </summary>
        public static string QualityMenuPageAlertAction {
            get {
                return ResourceManager.GetString("QualityMenuPageAlertAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;une raison de modification de fiche technique.
        /// </summary>
        public static string Raison_MAJ_FT_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Raison_MAJ_FT_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une raison de modification de fiche technique.
        /// </summary>
        public static string Raison_MAJ_FT_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Raison_MAJ_FT_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Raison_MAJ_FT_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Raison_MAJ_FT_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raisons de MAJ de fiche technique.
        /// </summary>
        public static string Raison_MAJ_FT_Module_Title {
            get {
                return ResourceManager.GetString("Raison_MAJ_FT_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Création d&apos;un rayon.
        /// </summary>
        public static string Rayon_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Rayon_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un rayon.
        /// </summary>
        public static string Rayon_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Rayon_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string Rayon_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Rayon_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Saisir le numéro du rayon.
        /// </summary>
        public static string Rayon_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Rayon_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rayons.
        /// </summary>
        public static string Rayon_Module_Title {
            get {
                return ResourceManager.GetString("Rayon_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RDV CO.
        /// </summary>
        public static string RDV_Co_Module_Title {
            get {
                return ResourceManager.GetString("RDV_Co_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string Reception_DLUO {
            get {
                return ResourceManager.GetString("Reception_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Lot.
        /// </summary>
        public static string Reception_Lot {
            get {
                return ResourceManager.GetString("Reception_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Num. Lot Fournisseur.
        /// </summary>
        public static string Reception_Lot_Fournisseur {
            get {
                return ResourceManager.GetString("Reception_Lot_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réceptions.
        /// </summary>
        public static string Reception_Module_Title {
            get {
                return ResourceManager.GetString("Reception_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb. Colis.
        /// </summary>
        public static string Reception_Nb_Colis {
            get {
                return ResourceManager.GetString("Reception_Nb_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb. Pal.
        /// </summary>
        public static string Reception_Nb_Palette {
            get {
                return ResourceManager.GetString("Reception_Nb_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb. UVC.
        /// </summary>
        public static string Reception_Nb_UVC {
            get {
                return ResourceManager.GetString("Reception_Nb_UVC", resourceCulture);
            }
        }
    }
}
