namespace SelvoFen.Strings.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :    Commentaire enlèvement.
        /// </summary>
        public static string EditTransportsOrders_Commentaire_Enlevement_Watermark {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Commentaire_Enlevement_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire livraison.
        /// </summary>
        public static string EditTransportsOrders_Commentaire_Livraison {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Commentaire_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :    Commentaire livraison.
        /// </summary>
        public static string EditTransportsOrders_Commentaire_Livraison_Watermark {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Commentaire_Livraison_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date enlèvement.
        /// </summary>
        public static string EditTransportsOrders_Date_Enlevement {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Date_Enlevement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date livraison.
        /// </summary>
        public static string EditTransportsOrders_Date_Livraison {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Date_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Depot.
        /// </summary>
        public static string EditTransportsOrders_Depot {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string EditTransportsOrders_Devise {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations complémentaires.
        /// </summary>
        public static string EditTransportsOrders_Group_Footer {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Group_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sécurité.
        /// </summary>
        public static string EditUser_Group_Security {
            get {
                return ResourceManager.GetString("EditUser_Group_Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark : Groupe défini la visibilité et l&apos;accès sur le site, les données et les formulaires pour l&apos;utilisateur.
        /// </summary>
        public static string EditUsersSecurity_Group_Watermark {
            get {
                return ResourceManager.GetString("EditUsersSecurity_Group_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :           Libellé.
        /// </summary>
        public static string EditVATRatesLibelle_Watermark {
            get {
                return ResourceManager.GetString("EditVATRatesLibelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string EditVATRatesValeur {
            get {
                return ResourceManager.GetString("EditVATRatesValeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Create – Versionning.
        /// </summary>
        public static string EditVersionningPageTitleCreate {
            get {
                return ResourceManager.GetString("EditVersionningPageTitleCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update – Versionning.
        /// </summary>
        public static string EditVersionningPageTitleUpdate {
            get {
                return ResourceManager.GetString("EditVersionningPageTitleUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string EditWharehouseAdresse {
            get {
                return ResourceManager.GetString("EditWharehouseAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :    Adresse.
        /// </summary>
        public static string EditWharehouseAdresse_Watermark {
            get {
                return ResourceManager.GetString("EditWharehouseAdresse_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matériaux d&apos;emballage.
        /// </summary>
        public static string Emballage_Materiaux_Module_Title {
            get {
                return ResourceManager.GetString("Emballage_Materiaux_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matériaux d&apos;emballage – Créer.
        /// </summary>
        public static string Emballage_Materiaux_Page_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Emballage_Materiaux_Page_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matériaux d&apos;emballage – Editer.
        /// </summary>
        public static string Emballage_Materiaux_Page_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Emballage_Materiaux_Page_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers – Créer.
        /// </summary>
        public static string Entreprise_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Entreprise_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tiers – Editer.
        /// </summary>
        public static string Entreprise_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Entreprise_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Critère – Créer.
        /// </summary>
        public static string Entreprise_Evaluation_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Entreprise_Evaluation_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Critère – Editer.
        /// </summary>
        public static string Entreprise_Evaluation_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Entreprise_Evaluation_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Critères d&apos;évaluation.
        /// </summary>
        public static string Entreprise_Evaluation_Module_Title {
            get {
                return ResourceManager.GetString("Entreprise_Evaluation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurance crédit .
        /// </summary>
        public static string Entreprise_Formulaire_Assurance_Credit_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Assurance_Credit_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloque .
        /// </summary>
        public static string Entreprise_Formulaire_Bloque_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Bloque_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bulletin d&apos;analyse .
        /// </summary>
        public static string Entreprise_Formulaire_Bulletin_Analyse_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Bulletin_Analyse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code client.
        /// </summary>
        public static string Entreprise_Formulaire_Code_Client_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_Client_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Code client.
        /// </summary>
        public static string Entreprise_Formulaire_Code_Client_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_Client_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code fournisseur.
        /// </summary>
        public static string Entreprise_Formulaire_Code_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Code fournisseur.
        /// </summary>
        public static string Entreprise_Formulaire_Code_Fournisseur_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_Fournisseur_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code groupement.
        /// </summary>
        public static string Entreprise_Formulaire_Code_Groupement_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_Groupement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NAF.
        /// </summary>
        public static string Entreprise_Formulaire_Code_NAF_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_NAF_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Code NAF.
        /// </summary>
        public static string Entreprise_Formulaire_Code_NAF_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_NAF_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NIC.
        /// </summary>
        public static string Entreprise_Formulaire_Code_NIC_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_NIC_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Code NIC  (SIREN sans le dernier chiffre).
        /// </summary>
        public static string Entreprise_Formulaire_Code_NIC_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Code_NIC_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient d&apos;habillage du prix par défaut.
        /// </summary>
        public static string Entreprise_Formulaire_Coefficient_habillage_prix_defaut_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Coefficient_habillage_prix_defaut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire de l&apos;alerte .
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Alerte_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Alerte_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire avant analyse.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_BA_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_BA_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire enlèvement.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Enlevement_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Enlevement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Commentaire à afficher sur demande d&apos;enlèvement.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Enlevement_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Enlevement_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire facture .
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Facture_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Facture_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire livraison.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Livraison_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Livraison_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Commentaire à afficher sur demande de livraison.
        /// </summary>
        public static string Entreprise_Formulaire_Commentaire_Livraison_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Commentaire_Livraison_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte payeur.
        /// </summary>
        public static string Entreprise_Formulaire_Compte_Payeur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Compte_Payeur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début de fermeture.
        /// </summary>
        public static string Entreprise_Formulaire_Date_Debut_Fermeture_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Date_Debut_Fermeture_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin de fermeture.
        /// </summary>
        public static string Entreprise_Formulaire_Date_Fin_Fermeture_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Date_Fin_Fermeture_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delai de règlement.
        /// </summary>
        public static string Entreprise_Formulaire_Delai_Reglement_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Delai_Reglement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string Entreprise_Formulaire_Devise_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Devise_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email  Bon d&apos;analyse.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Bon_Analyse_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Bon_Analyse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Bon de livraison client.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Bon_Livraison_Client_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Bon_Livraison_Client_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email  Commande achat.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Commande_Achat_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Commande_Achat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Commande client.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Commande_Client_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Commande_Client_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Contrat achat.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Contrat_Achat_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Contrat_Achat_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Contrat vente.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Contrat_Vente_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Contrat_Vente_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Ordre transport .
        /// </summary>
        public static string Entreprise_Formulaire_Email_Ordre_Transport_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Ordre_Transport_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email Reclamation.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Reclamation_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Reclamation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Email de l&apos;entreprise.
        /// </summary>
        public static string Entreprise_Formulaire_Email_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Email_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escompte.
        /// </summary>
        public static string Entreprise_Formulaire_Escompte_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Escompte_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat.
        /// </summary>
        public static string Entreprise_Formulaire_Etat_Entreprise_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Etat_Entreprise_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choix facture mail.
        /// </summary>
        public static string Entreprise_Formulaire_Facture_Mail_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Facture_Mail_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :    N° TVA Inetracommunautaire.
        /// </summary>
        public static string Entreprise_Formulaire_Facture_Mail_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Facture_Mail_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fax.
        /// </summary>
        public static string Entreprise_Formulaire_Fax_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fax_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Fax.
        /// </summary>
        public static string Entreprise_Formulaire_Fax_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fax_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Forfait transport.
        /// </summary>
        public static string Entreprise_Formulaire_Forfait_Transport_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Forfait_Transport_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit de douane fournis.
        /// </summary>
        public static string Entreprise_Formulaire_Fournisseur_Incoterm_Droit_Douane_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fournisseur_Incoterm_Droit_Douane_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fret maritime fournis.
        /// </summary>
        public static string Entreprise_Formulaire_Fournisseur_Incoterm_Fret_Maritime_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fournisseur_Incoterm_Fret_Maritime_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville d&apos;exportation fournis.
        /// </summary>
        public static string Entreprise_Formulaire_Fournisseur_Incoterm_Ville_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fournisseur_Incoterm_Ville_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client dupplicata.
        /// </summary>
        public static string Entreprise_Formulaire_Fusion_IsClient_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fusion_IsClient_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur dupplicata.
        /// </summary>
        public static string Entreprise_Formulaire_Fusion_IsFournisseur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fusion_IsFournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Source dupplication.
        /// </summary>
        public static string Entreprise_Formulaire_Fusion_IsLaboratoire_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fusion_IsLaboratoire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur dupplicata.
        /// </summary>
        public static string Entreprise_Formulaire_Fusion_IsTransporteur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Fusion_IsTransporteur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses.
        /// </summary>
        public static string Entreprise_Formulaire_Groupe_Adresses {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Groupe_Adresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Informations bancaires.
        /// </summary>
        public static string Entreprise_Formulaire_Groupe_Informations_Bancaires {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Groupe_Informations_Bancaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajout technicien.
        /// </summary>
        public static string Entreprise_Formulaire_Groupes_Ajout_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Groupes_Ajout_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Technicien logistique.
        /// </summary>
        public static string Entreprise_Formulaire_Groupes_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Groupes_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Client {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Communication.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Communication {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptabilité.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Comptabilite {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Comptabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contact.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Contact {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Email.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Email_Entreprise {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Email_Entreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Fournisseur {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Incoterm {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Incoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string Entreprise_Formulaire_Header_Transporteur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Header_Transporteur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° TVA Intracommunautaire .
        /// </summary>
        public static string Entreprise_Formulaire_ID_Europeen_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_ID_Europeen_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   N° TVA Inetracommunautaire.
        /// </summary>
        public static string Entreprise_Formulaire_ID_Europeen_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_ID_Europeen_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impression facture.
        /// </summary>
        public static string Entreprise_Formulaire_Impression_Facture_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Impression_Facture_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string Entreprise_Formulaire_Incoterm {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Incoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurance.
        /// </summary>
        public static string Entreprise_Formulaire_Incoterm_Assurance_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Incoterm_Assurance_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transport.
        /// </summary>
        public static string Entreprise_Formulaire_Incoterm_Transport_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Incoterm_Transport_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture mail.
        /// </summary>
        public static string Entreprise_Formulaire_Is_Facture_Mail_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Is_Facture_Mail_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Maritime.
        /// </summary>
        public static string Entreprise_Formulaire_Maritime_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Maritime_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mauvais payeur.
        /// </summary>
        public static string Entreprise_Formulaire_Mauvais_Payeur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Mauvais_Payeur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de règlement.
        /// </summary>
        public static string Entreprise_Formulaire_Mode_Reglement_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Mode_Reglement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb Editions Factures.
        /// </summary>
        public static string Entreprise_Formulaire_Nb_Facture_Edition_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Nb_Facture_Edition_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prospect : non.
        /// </summary>
        public static string Entreprise_Formulaire_Prospect_False_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Prospect_False_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prospect : oui.
        /// </summary>
        public static string Entreprise_Formulaire_Prospect_True_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Prospect_True_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string Entreprise_Formulaire_Raison_Sociale_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Raison_Sociale_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Raison sociale.
        /// </summary>
        public static string Entreprise_Formulaire_Raison_Sociale_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Raison_Sociale_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rescan Poids.
        /// </summary>
        public static string Entreprise_Formulaire_Rescan_Poids_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Rescan_Poids_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié représentant commercial.
        /// </summary>
        public static string Entreprise_Formulaire_Salarie_Representant_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Salarie_Representant_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur.
        /// </summary>
        public static string Entreprise_Formulaire_Secteur_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Secteur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SIREN.
        /// </summary>
        public static string Entreprise_Formulaire_SIREN_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_SIREN_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Code SIREN (à renseigner pour les contrôles UE).
        /// </summary>
        public static string Entreprise_Formulaire_SIREN_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_SIREN_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Site Internet.
        /// </summary>
        public static string Entreprise_Formulaire_Site_Internet_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Site_Internet_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Site Internet.
        /// </summary>
        public static string Entreprise_Formulaire_Site_Internet_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Site_Internet_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut.
        /// </summary>
        public static string Entreprise_Formulaire_Statut_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Statut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi commercial.
        /// </summary>
        public static string Entreprise_Formulaire_Suivi_Commercial {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Suivi_Commercial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux TVA.
        /// </summary>
        public static string Entreprise_Formulaire_Taux_TVA_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Taux_TVA_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string Entreprise_Formulaire_Telephone_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Telephone_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Téléphone.
        /// </summary>
        public static string Entreprise_Formulaire_Telephone_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Telephone_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tranche tarif.
        /// </summary>
        public static string Entreprise_Formulaire_Tranche_Tarif_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_Tranche_Tarif_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à URL tracking hors EDI.
        /// </summary>
        public static string Entreprise_Formulaire_URL_Tracking_Label {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_URL_Tracking_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   URL du tracking pour le client.
        /// </summary>
        public static string Entreprise_Formulaire_URL_Tracking_Watermark {
            get {
                return ResourceManager.GetString("Entreprise_Formulaire_URL_Tracking_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enveloppes &amp; Billets – Créer.
        /// </summary>
        public static string Enveloppe_Dollar_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Enveloppe_Dollar_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enveloppes &amp; Billets – Editer.
        /// </summary>
        public static string Enveloppe_Dollar_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Enveloppe_Dollar_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enveloppes &amp; Billets.
        /// </summary>
        public static string Enveloppe_Dollar_Module_Title {
            get {
                return ResourceManager.GetString("Enveloppe_Dollar_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne pouvez pas ajouter le fichier spécifié {0}.
        /// </summary>
        public static string ERROR_MSG_Add_File {
            get {
                return ResourceManager.GetString("ERROR_MSG_Add_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la suppression..
        /// </summary>
        public static string ERROR_MSG_Delete {
            get {
                return ResourceManager.GetString("ERROR_MSG_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la suppression:
        ///   l&apos;élément a été importé via un fichier de concentration..
        /// </summary>
        public static string ERROR_MSG_Delete_ConcentFirstPart {
            get {
                return ResourceManager.GetString("ERROR_MSG_Delete_ConcentFirstPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a encore des {0} liés, vous ne pouvez pas supprimer l&apos;élément..
        /// </summary>
        public static string ERROR_MSG_Delete_Linked {
            get {
                return ResourceManager.GetString("ERROR_MSG_Delete_Linked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de l&apos;enregistrement..
        /// </summary>
        public static string ERROR_MSG_Save {
            get {
                return ResourceManager.GetString("ERROR_MSG_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur lors de la modification:
        ///   l&apos;élément a été importé via un fichier de concentration..
        /// </summary>
        public static string ERROR_MSG_Update_ConcentFirstPart {
            get {
                return ResourceManager.GetString("ERROR_MSG_Update_ConcentFirstPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il y a encore des {0} liés, vous ne pouvez pas modifier l&apos;élément..
        /// </summary>
        public static string ERROR_MSG_Update_Linked {
            get {
                return ResourceManager.GetString("ERROR_MSG_Update_Linked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A surveiller .
        /// </summary>
        public static string Etat_Entreprise_A_Surveiller_Label {
            get {
                return ResourceManager.GetString("Etat_Entreprise_A_Surveiller_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat – Créer.
        /// </summary>
        public static string Etat_Entreprise_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Etat_Entreprise_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat – Editer.
        /// </summary>
        public static string Etat_Entreprise_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Etat_Entreprise_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé .
        /// </summary>
        public static string Etat_Entreprise_Libelle_Label {
            get {
                return ResourceManager.GetString("Etat_Entreprise_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :   Libellé.
        /// </summary>
        public static string Etat_Entreprise_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Etat_Entreprise_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etats.
        /// </summary>
        public static string Etat_Entreprise_Module_Title {
            get {
                return ResourceManager.GetString("Etat_Entreprise_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock des appels d&apos;offres – Créer.
        /// </summary>
        public static string Etat_Formation_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Etat_Formation_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock des appels d&apos;offres – Editer.
        /// </summary>
        public static string Etat_Formation_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Etat_Formation_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock des appels d&apos;offres.
        /// </summary>
        public static string Etat_Formation_Module_Title {
            get {
                return ResourceManager.GetString("Etat_Formation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock précis par adresses.
        /// </summary>
        public static string Etat_Stock_Adresses_Module_Title {
            get {
                return ResourceManager.GetString("Etat_Stock_Adresses_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock des appèls d&apos;offres.
        /// </summary>
        public static string Etat_Stock_FDM_Module_Title {
            get {
                return ResourceManager.GetString("Etat_Stock_FDM_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat du stock précis.
        /// </summary>
        public static string Etat_Stock_Produit_Module_Title {
            get {
                return ResourceManager.GetString("Etat_Stock_Produit_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etiquette transport.
        /// </summary>
        public static string EtiquetagePageTitle {
            get {
                return ResourceManager.GetString("EtiquetagePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Evaluation.
        /// </summary>
        public static string Evaluation_Module_Title {
            get {
                return ResourceManager.GetString("Evaluation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande – Créer.
        /// </summary>
        public static string Expedition_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande – Editer.
        /// </summary>
        public static string Expedition_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande fournisseur.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Commande_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Commande_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date arrivée.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Date_Arrivee_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Date_Arrivee_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date départ.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Date_Depart_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Date_Depart_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse / Dates d&apos;arrivées.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identification.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un fichier joint.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro .
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Watermark :    Numéro automatique.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande validée.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Valide_Label {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Valide_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à non.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Valide_Label_False {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Valide_Label_False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à oui.
        /// </summary>
        public static string Expedition_Fournisseur_Formulaire_Valide_Label_True {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Formulaire_Valide_Label_True", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande fournisseur.
        /// </summary>
        public static string Expedition_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Expedition_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture – Créer.
        /// </summary>
        public static string Facture_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Facture_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture – Editer.
        /// </summary>
        public static string Facture_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Facture_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse de facturation.
        /// </summary>
        public static string Facture_Client_Formulaire_Adresse_Facturation_Label {
            get {
                return ResourceManager.GetString("Facture_Client_Formulaire_Adresse_Facturation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse de livraison.
        /// </summary>
        public static string Facture_Client_Formulaire_Adresse_Livraison_Label {
            get {
                return ResourceManager.GetString("Facture_Client_Formulaire_Adresse_Livraison_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget.
        /// </summary>
        public static string Facture_Client_Formulaire_Budget_Label {
            get {
                return ResourceManager.GetString("Facture_Client_Formulaire_Budget_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Facture_Client_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Facture_Client_Formulaire_Client_Label", resourceCulture);
            }
        }
    }
}
