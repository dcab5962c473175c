namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string Depot_Palette_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Depot_Palette_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        public static string Depot_Palette_Formulaire_Quantite_Label {
            get {
                return ResourceManager.GetString("Depot_Palette_Formulaire_Quantite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string Depot_Palette_Formulaire_Transporteur_Label {
            get {
                return ResourceManager.GetString("Depot_Palette_Formulaire_Transporteur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de palette.
        /// </summary>
        public static string Depot_Palette_Formulaire_Type_Palette_Label {
            get {
                return ResourceManager.GetString("Depot_Palette_Formulaire_Type_Palette_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes dépôt.
        /// </summary>
        public static string Depot_Palette_Module_Title {
            get {
                return ResourceManager.GetString("Depot_Palette_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un avoir client.
        /// </summary>
        public static string Detail_Avoir_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Avoir_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un avoir client.
        /// </summary>
        public static string Detail_Avoir_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Avoir_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un avoir fournisseur.
        /// </summary>
        public static string Detail_Avoir_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Avoir_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un avoir fournisseur.
        /// </summary>
        public static string Detail_Avoir_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Avoir_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une commande client.
        /// </summary>
        public static string Detail_Commande_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Commande_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une commande client.
        /// </summary>
        public static string Detail_Commande_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Commande_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une commande fournisseur.
        /// </summary>
        public static string Detail_Commande_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Commande_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une commande fournisseur.
        /// </summary>
        public static string Detail_Commande_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Commande_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un conteneur.
        /// </summary>
        public static string Detail_Conteneur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Conteneur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un conteneur.
        /// </summary>
        public static string Detail_Conteneur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Conteneur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un contrat.
        /// </summary>
        public static string Detail_Contrat_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Contrat_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un contrat.
        /// </summary>
        public static string Detail_Contrat_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Contrat_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une facture client.
        /// </summary>
        public static string Detail_Facture_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Facture_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une facture client.
        /// </summary>
        public static string Detail_Facture_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Facture_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une facture fournisseur.
        /// </summary>
        public static string Detail_Facture_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Facture_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une facture fournisseur.
        /// </summary>
        public static string Detail_Facture_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Facture_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un lot.
        /// </summary>
        public static string Detail_Lots_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Lots_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un lot.
        /// </summary>
        public static string Detail_Lots_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Lots_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un mouvement interne.
        /// </summary>
        public static string Detail_Mouvement_Interne_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un mouvement interne.
        /// </summary>
        public static string Detail_Mouvement_Interne_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot IN.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Adresse_Depot_IN_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Adresse_Depot_IN_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot OUT.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Adresse_Depot_OUT_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Adresse_Depot_OUT_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Article_Mouvement_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Article_Mouvement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Commentaire_Detail_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Commentaire_Detail_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Commentaire_Detail_Watermark {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Commentaire_Detail_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du mouvement.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Date_Mouvement_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Date_Mouvement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot IN.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Depot_IN_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Depot_IN_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot OUT.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Depot_OUT_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Depot_OUT_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entrée.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Entree_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Entree_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes entrantes.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Palette_IN_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Palette_IN_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes sortantes.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Palette_OUT_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Palette_OUT_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité en entrée.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Quantite_IN_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Quantite_IN_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Quantite_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Quantite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité en sortie.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Quantite_OUT_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Quantite_OUT_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Salarie_Saisie_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Salarie_Saisie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sortie.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Sortie_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Sortie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type du mouvement.
        /// </summary>
        public static string Detail_Mouvement_Interne_Formulaire_Type_Mouvement_Label {
            get {
                return ResourceManager.GetString("Detail_Mouvement_Interne_Formulaire_Type_Mouvement_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une palette.
        /// </summary>
        public static string Detail_Palette_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Detail_Palette_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une palette.
        /// </summary>
        public static string Detail_Palette_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Detail_Palette_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une devise.
        /// </summary>
        public static string Devise_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Devise_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;une devise.
        /// </summary>
        public static string Devise_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Devise_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Devise_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Devise_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Devise_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Devise_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigle.
        /// </summary>
        public static string Devise_Formulaire_Sigle_Label {
            get {
                return ResourceManager.GetString("Devise_Formulaire_Sigle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigle.
        /// </summary>
        public static string Devise_Formulaire_Sigle_Watermark {
            get {
                return ResourceManager.GetString("Devise_Formulaire_Sigle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devises.
        /// </summary>
        public static string Devise_Module_Title {
            get {
                return ResourceManager.GetString("Devise_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Divise_Formulaire_Code_Label {
            get {
                return ResourceManager.GetString("Divise_Formulaire_Code_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Divise_Formulaire_Code_Watermark {
            get {
                return ResourceManager.GetString("Divise_Formulaire_Code_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Données par défaut.
        /// </summary>
        public static string Divise_Formulaire_IsDefault_Label {
            get {
                return ResourceManager.GetString("Divise_Formulaire_IsDefault_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un domaine formation.
        /// </summary>
        public static string Domaine_Formation_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Domaine_Formation_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modification d&apos;un domaine formation.
        /// </summary>
        public static string Domaine_Formation_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Domaine_Formation_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Domaine de formation.
        /// </summary>
        public static string Domaine_Formation_Module_Title {
            get {
                return ResourceManager.GetString("Domaine_Formation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echantilloteque.
        /// </summary>
        public static string Echantilloteque_Module_Title {
            get {
                return ResourceManager.GetString("Echantilloteque_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Êtes-vous sûr de vouloir quitter la saisie ? Les modifications seront perdues.
        /// </summary>
        public static string Edit_Alert_AreYouSure {
            get {
                return ResourceManager.GetString("Edit_Alert_AreYouSure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse - Entreprise.
        /// </summary>
        public static string EditAddress_EnterprisePageTitleCreate {
            get {
                return ResourceManager.GetString("EditAddress_EnterprisePageTitleCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse - Entreprise.
        /// </summary>
        public static string EditAddress_EnterprisePageTitleUpdate {
            get {
                return ResourceManager.GetString("EditAddress_EnterprisePageTitleUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string EditAddressAdresse1 {
            get {
                return ResourceManager.GetString("EditAddressAdresse1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse.
        /// </summary>
        public static string EditAddressAdresse1_Watermark {
            get {
                return ResourceManager.GetString("EditAddressAdresse1_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément d&apos;adresse 1.
        /// </summary>
        public static string EditAddressAdresse2 {
            get {
                return ResourceManager.GetString("EditAddressAdresse2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément d&apos;adresse 1.
        /// </summary>
        public static string EditAddressAdresse2_Watermark {
            get {
                return ResourceManager.GetString("EditAddressAdresse2_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément d&apos;adresse 2.
        /// </summary>
        public static string EditAddressAdresse3 {
            get {
                return ResourceManager.GetString("EditAddressAdresse3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complément d&apos;adresse 2.
        /// </summary>
        public static string EditAddressAdresse3_Watermark {
            get {
                return ResourceManager.GetString("EditAddressAdresse3_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string EditAddressCode_Postal {
            get {
                return ResourceManager.GetString("EditAddressCode_Postal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal.
        /// </summary>
        public static string EditAddressCode_Postal_Watermark {
            get {
                return ResourceManager.GetString("EditAddressCode_Postal_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string EditAddressPays {
            get {
                return ResourceManager.GetString("EditAddressPays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string EditAddressVille {
            get {
                return ResourceManager.GetString("EditAddressVille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ville.
        /// </summary>
        public static string EditAddressVille_Watermark {
            get {
                return ResourceManager.GetString("EditAddressVille_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Articles associés.
        /// </summary>
        public static string EditArticle_Articles_Associes_Add {
            get {
                return ResourceManager.GetString("EditArticle_Articles_Associes_Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget.
        /// </summary>
        public static string EditAvoir_ClientBudget {
            get {
                return ResourceManager.GetString("EditAvoir_ClientBudget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Contrat.
        /// </summary>
        public static string EditAvoir_ClientContrat {
            get {
                return ResourceManager.GetString("EditAvoir_ClientContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de l&apos;avoir.
        /// </summary>
        public static string EditAvoir_ClientDate_Edition {
            get {
                return ResourceManager.GetString("EditAvoir_ClientDate_Edition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string EditAvoir_ClientDevise {
            get {
                return ResourceManager.GetString("EditAvoir_ClientDevise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avoir souhaité par.
        /// </summary>
        public static string EditAvoir_ClientEdite {
            get {
                return ResourceManager.GetString("EditAvoir_ClientEdite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Financier.
        /// </summary>
        public static string EditAvoir_ClientFinancier {
            get {
                return ResourceManager.GetString("EditAvoir_ClientFinancier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indexation GO.
        /// </summary>
        public static string EditAvoir_ClientIndexation_Gasoil {
            get {
                return ResourceManager.GetString("EditAvoir_ClientIndexation_Gasoil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Contrat.
        /// </summary>
        public static string EditAvoir_FournisseurContrat {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurContrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date avoir.
        /// </summary>
        public static string EditAvoir_FournisseurDate_Avoir1 {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurDate_Avoir1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date paiement.
        /// </summary>
        public static string EditAvoir_FournisseurDate_Paiement1 {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurDate_Paiement1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string EditAvoir_FournisseurDevise {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurDevise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur recherché.
        /// </summary>
        public static string EditAvoir_FournisseurFournisseur {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurFournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Intérne.
        /// </summary>
        public static string EditAvoir_FournisseurNumero {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurNumero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Fournisseur.
        /// </summary>
        public static string EditAvoir_FournisseurNumero_Fournisseur {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurNumero_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Fournisseur.
        /// </summary>
        public static string EditAvoir_FournisseurNumero_Fournisseur_Watermark {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurNumero_Fournisseur_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Intérne.
        /// </summary>
        public static string EditAvoir_FournisseurNumero_Watermark {
            get {
                return ResourceManager.GetString("EditAvoir_FournisseurNumero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Banque.
        /// </summary>
        public static string EditBankingInformationsBanque {
            get {
                return ResourceManager.GetString("EditBankingInformationsBanque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de compte.
        /// </summary>
        public static string EditBankingInformationsBanque_Watermark {
            get {
                return ResourceManager.GetString("EditBankingInformationsBanque_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé.
        /// </summary>
        public static string EditBankingInformationsCle {
            get {
                return ResourceManager.GetString("EditBankingInformationsCle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de compte.
        /// </summary>
        public static string EditBankingInformationsCle_Watermark {
            get {
                return ResourceManager.GetString("EditBankingInformationsCle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Guichet.
        /// </summary>
        public static string EditBankingInformationsGuichet {
            get {
                return ResourceManager.GetString("EditBankingInformationsGuichet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de compte.
        /// </summary>
        public static string EditBankingInformationsGuichet_Watermark {
            get {
                return ResourceManager.GetString("EditBankingInformationsGuichet_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé banque.
        /// </summary>
        public static string EditBankingInformationsLibelle {
            get {
                return ResourceManager.GetString("EditBankingInformationsLibelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de compte.
        /// </summary>
        public static string EditBankingInformationsLibelle_Watermark {
            get {
                return ResourceManager.GetString("EditBankingInformationsLibelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° compte.
        /// </summary>
        public static string EditBankingInformationsNumero_Compte {
            get {
                return ResourceManager.GetString("EditBankingInformationsNumero_Compte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de compte.
        /// </summary>
        public static string EditBankingInformationsNumero_Compte_Watermark {
            get {
                return ResourceManager.GetString("EditBankingInformationsNumero_Compte_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers.
        /// </summary>
        public static string EditBulletin_Analyse_HeaderTabItem_Fichiers {
            get {
                return ResourceManager.GetString("EditBulletin_Analyse_HeaderTabItem_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat lié.
        /// </summary>
        public static string EditBuyingContractContrat_Lie {
            get {
                return ResourceManager.GetString("EditBuyingContractContrat_Lie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un camion.
        /// </summary>
        public static string EditCalcul_Prix_Ajouter_Camion {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Ajouter_Camion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter des tranches.
        /// </summary>
        public static string EditCalcul_Prix_Ajouter_Tranches {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Ajouter_Tranches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Euros.
        /// </summary>
        public static string EditCalcul_Prix_Bool_euros {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Bool_euros", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat.
        /// </summary>
        public static string EditCalcul_Prix_Bool_Prix_Achat {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Bool_Prix_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix net.
        /// </summary>
        public static string EditCalcul_Prix_Bool_Prix_Net {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Bool_Prix_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter des coûts supplémentaires.
        /// </summary>
        public static string EditCalcul_Prix_Bouton_ajouter {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Bouton_ajouter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer.
        /// </summary>
        public static string EditCalcul_Prix_Bouton_Supprimer {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Bouton_Supprimer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Regroupement.
        /// </summary>
        public static string EditCalcul_Prix_Regroupement {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Regroupement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le camion.
        /// </summary>
        public static string EditCalcul_Prix_Supprimer_Camion {
            get {
                return ResourceManager.GetString("EditCalcul_Prix_Supprimer_Camion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tarif transporteur.
        /// </summary>
        public static string EditCalcul_PrixCode_Tarif_Transporteur {
            get {
                return ResourceManager.GetString("EditCalcul_PrixCode_Tarif_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code tarif transporteur.
        /// </summary>
        public static string EditCalcul_PrixCode_Tarif_Transporteur_II {
            get {
                return ResourceManager.GetString("EditCalcul_PrixCode_Tarif_Transporteur_II", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût supplémentaire client.
        /// </summary>
        public static string EditCalcul_PrixCout_Supp_Client {
            get {
                return ResourceManager.GetString("EditCalcul_PrixCout_Supp_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transport.
        /// </summary>
        public static string EditCalcul_PrixCout_Transport {
            get {
                return ResourceManager.GetString("EditCalcul_PrixCout_Transport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cumul.
        /// </summary>
        public static string EditCalcul_PrixCumul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixCumul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Département.
        /// </summary>
        public static string EditCalcul_PrixDepartement_Client {
            get {
                return ResourceManager.GetString("EditCalcul_PrixDepartement_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Département.
        /// </summary>
        public static string EditCalcul_PrixDepartement_Depot {
            get {
                return ResourceManager.GetString("EditCalcul_PrixDepartement_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur dépôt.
        /// </summary>
        public static string EditCalcul_PrixFournisseur_Dépot {
            get {
                return ResourceManager.GetString("EditCalcul_PrixFournisseur_Dépot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur dépôt.
        /// </summary>
        public static string EditCalcul_PrixFournisseur_Depot_II {
            get {
                return ResourceManager.GetString("EditCalcul_PrixFournisseur_Depot_II", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Frais annexes fournisseurs.
        /// </summary>
        public static string EditCalcul_PrixFrais_Annexes_Fournisseurs {
            get {
                return ResourceManager.GetString("EditCalcul_PrixFrais_Annexes_Fournisseurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste des coûts supp.
        /// </summary>
        public static string EditCalcul_PrixListe_Couts_Supp {
            get {
                return ResourceManager.GetString("EditCalcul_PrixListe_Couts_Supp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste des coûts - dépôts fournisseurs.
        /// </summary>
        public static string EditCalcul_PrixListe_Des_Frais_Fournisseurs {
            get {
                return ResourceManager.GetString("EditCalcul_PrixListe_Des_Frais_Fournisseurs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Liste des Tranches.
        /// </summary>
        public static string EditCalcul_PrixListe_Tranches {
            get {
                return ResourceManager.GetString("EditCalcul_PrixListe_Tranches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marge.
        /// </summary>
        public static string EditCalcul_PrixMarge {
            get {
                return ResourceManager.GetString("EditCalcul_PrixMarge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de calcul.
        /// </summary>
        public static string EditCalcul_PrixMode_Calcul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixMode_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nombre d&apos;UVC.
        /// </summary>
        public static string EditCalcul_PrixNombre_UVC {
            get {
                return ResourceManager.GetString("EditCalcul_PrixNombre_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Port dépôt fournisseur.
        /// </summary>
        public static string EditCalcul_PrixPort_Fournisseur_Depot {
            get {
                return ResourceManager.GetString("EditCalcul_PrixPort_Fournisseur_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat.
        /// </summary>
        public static string EditCalcul_PrixPrix_Achat {
            get {
                return ResourceManager.GetString("EditCalcul_PrixPrix_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix d&apos;achat.
        /// </summary>
        public static string EditCalcul_PrixPrix_Achat_Calcul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixPrix_Achat_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total III.
        /// </summary>
        public static string EditCalcul_PrixTotal_III {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotal_III", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total I.
        /// </summary>
        public static string EditCalcul_PrixTotalI {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotalI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total I.
        /// </summary>
        public static string EditCalcul_PrixTotalI_Calcul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotalI_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total II.
        /// </summary>
        public static string EditCalcul_PrixTotalII {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotalII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total II.
        /// </summary>
        public static string EditCalcul_PrixTotalII_Calcul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotalII_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total III.
        /// </summary>
        public static string EditCalcul_PrixTotalIII_Calcul {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTotalIII_Calcul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tranche de référence.
        /// </summary>
        public static string EditCalcul_PrixTranche_de_Ref {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTranche_de_Ref", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tranche de référence.
        /// </summary>
        public static string EditCalcul_PrixTranche_de_Ref_Appro {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTranche_de_Ref_Appro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string EditCalcul_PrixTransporteur {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTransporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string EditCalcul_PrixTransporteurII {
            get {
                return ResourceManager.GetString("EditCalcul_PrixTransporteurII", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresses.
        /// </summary>
        public static string EditCarrier_Group_Adresses {
            get {
                return ResourceManager.GetString("EditCarrier_Group_Adresses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptable.
        /// </summary>
        public static string EditCarrier_Group_Comptable {
            get {
                return ResourceManager.GetString("EditCarrier_Group_Comptable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string EditCarrier_Group_General {
            get {
                return ResourceManager.GetString("EditCarrier_Group_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string EditCarrier_Group_Transporteur {
            get {
                return ResourceManager.GetString("EditCarrier_Group_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comptabilité.
        /// </summary>
        public static string EditCarrier_HeaderTabItem_Comptabilite {
            get {
                return ResourceManager.GetString("EditCarrier_HeaderTabItem_Comptabilite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contacts.
        /// </summary>
        public static string EditCarrier_HeaderTabItem_Contacts {
            get {
                return ResourceManager.GetString("EditCarrier_HeaderTabItem_Contacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers.
        /// </summary>
        public static string EditCarrier_HeaderTabItem_Fichiers {
            get {
                return ResourceManager.GetString("EditCarrier_HeaderTabItem_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Général.
        /// </summary>
        public static string EditCarrier_HeaderTabItem_General {
            get {
                return ResourceManager.GetString("EditCarrier_HeaderTabItem_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivi commercial.
        /// </summary>
        public static string EditCarrier_HeaderTabItem_Suivi_Commercial {
            get {
                return ResourceManager.GetString("EditCarrier_HeaderTabItem_Suivi_Commercial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloqué.
        /// </summary>
        public static string EditCarrierBloque {
            get {
                return ResourceManager.GetString("EditCarrierBloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string EditCarrierCode {
            get {
                return ResourceManager.GetString("EditCarrierCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NAF.
        /// </summary>
        public static string EditCarrierCode_NAF {
            get {
                return ResourceManager.GetString("EditCarrierCode_NAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NAF.
        /// </summary>
        public static string EditCarrierCode_NAF_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierCode_NAF_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NIC.
        /// </summary>
        public static string EditCarrierCode_NIC {
            get {
                return ResourceManager.GetString("EditCarrierCode_NIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NIC.
        /// </summary>
        public static string EditCarrierCode_NIC_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierCode_NIC_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string EditCarrierCode_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierCode_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaires transporteur.
        /// </summary>
        public static string EditCarrierCommentaire_Enlevement {
            get {
                return ResourceManager.GetString("EditCarrierCommentaire_Enlevement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début de fermeture.
        /// </summary>
        public static string EditCarrierDate_Debut_Fermeture {
            get {
                return ResourceManager.GetString("EditCarrierDate_Debut_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin de fermeture.
        /// </summary>
        public static string EditCarrierDate_Fin_Fermeture {
            get {
                return ResourceManager.GetString("EditCarrierDate_Fin_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai de réglement.
        /// </summary>
        public static string EditCarrierDelai_Reglement {
            get {
                return ResourceManager.GetString("EditCarrierDelai_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à E-Mail.
        /// </summary>
        public static string EditCarrierEmail {
            get {
                return ResourceManager.GetString("EditCarrierEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à E-Mail.
        /// </summary>
        public static string EditCarrierEmail_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierEmail_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escompte.
        /// </summary>
        public static string EditCarrierEscompte {
            get {
                return ResourceManager.GetString("EditCarrierEscompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat entreprise.
        /// </summary>
        public static string EditCarrierEtat_Entreprise {
            get {
                return ResourceManager.GetString("EditCarrierEtat_Entreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fax.
        /// </summary>
        public static string EditCarrierFax {
            get {
                return ResourceManager.GetString("EditCarrierFax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fax.
        /// </summary>
        public static string EditCarrierFax_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierFax_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID Europeen.
        /// </summary>
        public static string EditCarrierID_Europeen {
            get {
                return ResourceManager.GetString("EditCarrierID_Europeen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ID Europeen.
        /// </summary>
        public static string EditCarrierID_Europeen_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierID_Europeen_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string EditCarrierIncoterm {
            get {
                return ResourceManager.GetString("EditCarrierIncoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réglement.
        /// </summary>
        public static string EditCarrierMode_Reglement {
            get {
                return ResourceManager.GetString("EditCarrierMode_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string EditCarrierRaison_Sociale {
            get {
                return ResourceManager.GetString("EditCarrierRaison_Sociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison sociale.
        /// </summary>
        public static string EditCarrierRaison_Sociale_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierRaison_Sociale_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur d&apos;activité.
        /// </summary>
        public static string EditCarrierSecteur {
            get {
                return ResourceManager.GetString("EditCarrierSecteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° SIREN.
        /// </summary>
        public static string EditCarrierSIREN {
            get {
                return ResourceManager.GetString("EditCarrierSIREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro SIREN.
        /// </summary>
        public static string EditCarrierSIREN_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierSIREN_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Site internet.
        /// </summary>
        public static string EditCarrierSite_Internet {
            get {
                return ResourceManager.GetString("EditCarrierSite_Internet", resourceCulture);
            }
        }
    }
}
