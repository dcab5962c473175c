namespace SelvoFen.Strings.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        public static string Break_Exceptional_Module_Title {
            get {
                return ResourceManager.GetString("Break_Exceptional_Module_Title", resourceCulture);
            }
        }
        
        public static string BreakTimeButtonStop {
            get {
                return ResourceManager.GetString("BreakTimeButtonStop", resourceCulture);
            }
        }
        
        public static string BreakTimeExceptionalReason {
            get {
                return ResourceManager.GetString("BreakTimeExceptionalReason", resourceCulture);
            }
        }
        
        public static string BreakTimeExceptionalReason_Watermark {
            get {
                return ResourceManager.GetString("BreakTimeExceptionalReason_Watermark", resourceCulture);
            }
        }
        
        public static string BreakTimeTimeInMinutes {
            get {
                return ResourceManager.GetString("BreakTimeTimeInMinutes", resourceCulture);
            }
        }
        
        public static string BreakTimeTitleBirthday {
            get {
                return ResourceManager.GetString("BreakTimeTitleBirthday", resourceCulture);
            }
        }
        
        public static string BreakTimeTitleCoffee {
            get {
                return ResourceManager.GetString("BreakTimeTitleCoffee", resourceCulture);
            }
        }
        
        public static string BreakTimeTitleExceptional {
            get {
                return ResourceManager.GetString("BreakTimeTitleExceptional", resourceCulture);
            }
        }
        
        public static string BrowsePicture {
            get {
                return ResourceManager.GetString("BrowsePicture", resourceCulture);
            }
        }
        
        public static string Budget_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Budget_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Budget_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Budget_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Montant_Previsionnel_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Montant_Previsionnel_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Super_Budget_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Super_Budget_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Type_Budget_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Type_Budget_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Type_Paiement_Budget_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Type_Paiement_Budget_Label", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Type_Remise {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Type_Remise", resourceCulture);
            }
        }
        
        public static string Budget_Formulaire_Valeur_Remise_Label {
            get {
                return ResourceManager.GetString("Budget_Formulaire_Valeur_Remise_Label", resourceCulture);
            }
        }
        
        public static string Budget_Module_Title {
            get {
                return ResourceManager.GetString("Budget_Module_Title", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Article_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Article_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_DLUO {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_DLUO", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_Effectue {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_Effectue", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_Lot {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Column_Lot", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Title {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Bulletin_Analyse_Lot_Title", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Commande_Client_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Commande_Client_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Commande_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Commande_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Date_Demande_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Date_Demande_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Date_Dernier_Envoi_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Date_Dernier_Envoi_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Date_Livraison_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Date_Livraison_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Effectue_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Effectue_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Envoye_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Envoye_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Lot_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Lot_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Bulletin_Analyse_Module_Title {
            get {
                return ResourceManager.GetString("Bulletin_Analyse_Module_Title", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Accueil {
            get {
                return ResourceManager.GetString("BurgerMenu_Accueil", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Achats {
            get {
                return ResourceManager.GetString("BurgerMenu_Achats", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Actions_Specifiques {
            get {
                return ResourceManager.GetString("BurgerMenu_Actions_Specifiques", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Aide {
            get {
                return ResourceManager.GetString("BurgerMenu_Aide", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Gestion {
            get {
                return ResourceManager.GetString("BurgerMenu_Gestion", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Logistique {
            get {
                return ResourceManager.GetString("BurgerMenu_Logistique", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Mon_Compte {
            get {
                return ResourceManager.GetString("BurgerMenu_Mon_Compte", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Parametres {
            get {
                return ResourceManager.GetString("BurgerMenu_Parametres", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Preparateur {
            get {
                return ResourceManager.GetString("BurgerMenu_Preparateur", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Qualite {
            get {
                return ResourceManager.GetString("BurgerMenu_Qualite", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Repertoire {
            get {
                return ResourceManager.GetString("BurgerMenu_Repertoire", resourceCulture);
            }
        }
        
        public static string BurgerMenu_RH {
            get {
                return ResourceManager.GetString("BurgerMenu_RH", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Statistiques {
            get {
                return ResourceManager.GetString("BurgerMenu_Statistiques", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Stocks {
            get {
                return ResourceManager.GetString("BurgerMenu_Stocks", resourceCulture);
            }
        }
        
        public static string BurgerMenu_Ventes {
            get {
                return ResourceManager.GetString("BurgerMenu_Ventes", resourceCulture);
            }
        }
        
        public static string Button_SelectAll {
            get {
                return ResourceManager.GetString("Button_SelectAll", resourceCulture);
            }
        }
        
        public static string Button_UnselectAll {
            get {
                return ResourceManager.GetString("Button_UnselectAll", resourceCulture);
            }
        }
        
        public static string Buying_Contract_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Buying_Contract_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Buying_Contract_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Buying_Contract_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string BuyingsMenuPageComplaintsAction {
            get {
                return ResourceManager.GetString("BuyingsMenuPageComplaintsAction", resourceCulture);
            }
        }
        
        public static string BuyingsMenuPageContactsAction {
            get {
                return ResourceManager.GetString("BuyingsMenuPageContactsAction", resourceCulture);
            }
        }
        
        public static string Caracteristique_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Caracteristique_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Caracteristique_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Caracteristique_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Caracteristique_Module_Title {
            get {
                return ResourceManager.GetString("Caracteristique_Module_Title", resourceCulture);
            }
        }
        
        public static string Caracteristique_Physico_Chimique_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Caracteristique_Physico_Chimique_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Caracteristique_Physico_Chimique_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Caracteristique_Physico_Chimique_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Caracteristique_Physico_Chimique_Module_Title {
            get {
                return ResourceManager.GetString("Caracteristique_Physico_Chimique_Module_Title", resourceCulture);
            }
        }
        
        public static string CarriersPageTitleCreate {
            get {
                return ResourceManager.GetString("CarriersPageTitleCreate", resourceCulture);
            }
        }
        
        public static string CarriersPageTitleUpdate {
            get {
                return ResourceManager.GetString("CarriersPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string CarrierssPageTitleCreate {
            get {
                return ResourceManager.GetString("CarrierssPageTitleCreate", resourceCulture);
            }
        }
        
        public static string CarrierssPageTitleUpdate {
            get {
                return ResourceManager.GetString("CarrierssPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string Categorie_Amelioration_Continue_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Categorie_Amelioration_Continue_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Categorie_Amelioration_Continue_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Categorie_Amelioration_Continue_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Categorie_Amelioration_Continue_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Categorie_Amelioration_Continue_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Amelioration_Continue_Module_Title {
            get {
                return ResourceManager.GetString("Categorie_Amelioration_Continue_Module_Title", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_Client_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_Client_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Achat_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Achat_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_ADV_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_ADV_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Commerce_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Commerce_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Entrepot_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Entrepot_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Logistique_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_SELLEVIO_Logistique_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Imputation_Transporteur_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Imputation_Transporteur_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Categorie_Avoir_Module_Title {
            get {
                return ResourceManager.GetString("Categorie_Avoir_Module_Title", resourceCulture);
            }
        }
        
        public static string Categorie_Caracteristique_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Categorie_Caracteristique_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Categorie_Caracteristique_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Categorie_Caracteristique_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Categorie_Caracteristique_Module_Title {
            get {
                return ResourceManager.GetString("Categorie_Caracteristique_Module_Title", resourceCulture);
            }
        }
        
        public static string Categorie_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Categorie_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Categorie_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Categorie_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Categorie_Formulaire_Famille_Label {
            get {
                return ResourceManager.GetString("Categorie_Formulaire_Famille_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Categorie_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Categorie_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Categorie_Module_Title {
            get {
                return ResourceManager.GetString("Categorie_Module_Title", resourceCulture);
            }
        }
        
        public static string Categorie_Propriete_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Categorie_Propriete_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Categorie_Propriete_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Categorie_Propriete_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Categorie_Propriete_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Categorie_Propriete_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Categorie_Propriete_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Categorie_Propriete_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Categorie_Propriete_Module_Title {
            get {
                return ResourceManager.GetString("Categorie_Propriete_Module_Title", resourceCulture);
            }
        }
        
        public static string Citation_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Citation_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Citation_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Citation_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Citation_Module_Title {
            get {
                return ResourceManager.GetString("Citation_Module_Title", resourceCulture);
            }
        }
        
        public static string Client_Formulaire_Livraison_72H_Label {
            get {
                return ResourceManager.GetString("Client_Formulaire_Livraison_72H_Label", resourceCulture);
            }
        }
        
        public static string Client_Module_Title {
            get {
                return ResourceManager.GetString("Client_Module_Title", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Adresse1 {
            get {
                return ResourceManager.GetString("Column_Adresse_Adresse1", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Adresse2 {
            get {
                return ResourceManager.GetString("Column_Adresse_Adresse2", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Adresse3 {
            get {
                return ResourceManager.GetString("Column_Adresse_Adresse3", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Code_Postal {
            get {
                return ResourceManager.GetString("Column_Adresse_Code_Postal", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_Hauteur_Max {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_Hauteur_Max", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Allee {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Allee", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Article", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Famille", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Full_Adresse {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Full_Adresse", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Hauteur {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Hauteur", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Rayon {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Rayon", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Salle {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Salle", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MappedInformation_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MappedInformation_Type_Palette", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_MultiPalette {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_MultiPalette", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Depot_Poid_Max {
            get {
                return ResourceManager.GetString("Column_Adresse_Depot_Poid_Max", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_Adresse1 {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_Adresse1", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_Adresse2 {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_Adresse2", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_Adresse3 {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_Adresse3", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_Code_Postal {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_Code_Postal", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Default_For_Courrier {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Default_For_Courrier", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Default_For_Facture {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Default_For_Facture", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Default_For_Livraison {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Default_For_Livraison", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Default_For_OT {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Default_For_OT", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Entreprise {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Entreprise", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Full_Adresse {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Full_Adresse", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Pays {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Pays", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_MappedInformation_Type_Adresse {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_MappedInformation_Type_Adresse", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Entreprise_Ville {
            get {
                return ResourceManager.GetString("Column_Adresse_Entreprise_Ville", resourceCulture);
            }
        }
        
        public static string Column_Adresse_MappedInformation_Pays {
            get {
                return ResourceManager.GetString("Column_Adresse_MappedInformation_Pays", resourceCulture);
            }
        }
        
        public static string Column_Adresse_Ville {
            get {
                return ResourceManager.GetString("Column_Adresse_Ville", resourceCulture);
            }
        }
        
        public static string Column_Allee_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Allee_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Allee_MappedInformation_Salle {
            get {
                return ResourceManager.GetString("Column_Allee_MappedInformation_Salle", resourceCulture);
            }
        }
        
        public static string Column_Allee_Numero {
            get {
                return ResourceManager.GetString("Column_Allee_Numero", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Actions_Correctives {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Actions_Correctives", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Avancement {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Avancement", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Date_Limite {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Date_Limite", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Date_Ouverture {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Date_Ouverture", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Etat {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Etat", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Etat_String {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Etat_String", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Finalite {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Finalite", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Historique {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Historique", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Libelle {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_MappedInformation_Categorie_Amelioration_Continue {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_MappedInformation_Categorie_Amelioration_Continue", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_MappedInformation_Date_Delai {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_MappedInformation_Date_Delai", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_MappedInformation_Jours_Restants {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_MappedInformation_Jours_Restants", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_MappedInformation_Salarie {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_MappedInformation_Salarie", resourceCulture);
            }
        }
    }
}
