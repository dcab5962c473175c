namespace SelvoFen.Strings.Resources {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelvoFen.Strings.Resources.AppResources", typeof(AppResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string Abonnement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Abonnement_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Abonnement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Abonnement_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Abonnement_Module_Title {
            get {
                return ResourceManager.GetString("Abonnement_Module_Title", resourceCulture);
            }
        }
        
        public static string Address_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Address_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Address_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Address_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Adresse_Depot_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Adresse_Depot_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Allee_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Allee_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Article_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Article_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Categorie_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Categorie_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Conditionnement_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Depot_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Depot_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Famille_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Famille_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Hauteur_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Hauteur_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Hauteur_Max_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Hauteur_Max_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Hauteur_Max_Watermark {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Hauteur_Max_Watermark", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Multi_Palette_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Multi_Palette_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Poids_Max_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Poids_Max_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Poids_Max_Watermark {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Poids_Max_Watermark", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Rayon_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Rayon_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Salle_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Salle_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Sous_Categorie_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Sous_Categorie_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Type_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Type_Conditionnement_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Formulaire_Type_Palette_Label {
            get {
                return ResourceManager.GetString("Adresse_Depot_Formulaire_Type_Palette_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Module_Title {
            get {
                return ResourceManager.GetString("Adresse_Depot_Module_Title", resourceCulture);
            }
        }
        
        public static string Adresse_Depot_Verification_Unicite {
            get {
                return ResourceManager.GetString("Adresse_Depot_Verification_Unicite", resourceCulture);
            }
        }
        
        public static string Adresse_Entreprise_Formulaire_Type_Adresse_Label {
            get {
                return ResourceManager.GetString("Adresse_Entreprise_Formulaire_Type_Adresse_Label", resourceCulture);
            }
        }
        
        public static string Adresse_Generator_Module_Title {
            get {
                return ResourceManager.GetString("Adresse_Generator_Module_Title", resourceCulture);
            }
        }
        
        public static string Allee_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Allee_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Allee_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Allee_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Allee_Module_Title {
            get {
                return ResourceManager.GetString("Allee_Module_Title", resourceCulture);
            }
        }
        
        public static string Allee_Page_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Allee_Page_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Allee_Page_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Allee_Page_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Actions_Correctives_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Actions_Correctives_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Actions_Correctives_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Actions_Correctives_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Avancement_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Avancement_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Avancement_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Avancement_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Date_Limite_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Date_Limite_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Date_Ouverture_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Date_Ouverture_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Etat_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Etat_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Etat_Libelle_EnAttente {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Etat_Libelle_EnAttente", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Etat_Libelle_Refuse {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Etat_Libelle_Refuse", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Etat_Libelle_Valide {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Etat_Libelle_Valide", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Finalite_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Finalite_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Finalite_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Finalite_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Historique_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Historique_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Historique_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Historique_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Problematique_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Problematique_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Problematique_Watermark {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Problematique_Watermark", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Formulaire_Salarie_Label {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Formulaire_Salarie_Label", resourceCulture);
            }
        }
        
        public static string Amelioration_Continue_Module_Title {
            get {
                return ResourceManager.GetString("Amelioration_Continue_Module_Title", resourceCulture);
            }
        }
        
        public static string Analyse_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Analyse_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Analyse_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Analyse_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Contenu_Label {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Contenu_Label", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Contenu_Watermark {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Contenu_Watermark", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Prix_Label {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Prix_Label", resourceCulture);
            }
        }
        
        public static string Analyse_Formulaire_Quantite_UVC_Label {
            get {
                return ResourceManager.GetString("Analyse_Formulaire_Quantite_UVC_Label", resourceCulture);
            }
        }
        
        public static string Analyse_Module_Title {
            get {
                return ResourceManager.GetString("Analyse_Module_Title", resourceCulture);
            }
        }
        
        public static string AnnuaryMenuPageEnterprisesAction {
            get {
                return ResourceManager.GetString("AnnuaryMenuPageEnterprisesAction", resourceCulture);
            }
        }
        
        public static string Article_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Article_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Article_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Article_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Adresse_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Adresse_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Alerte_Alerte_Stock_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Alerte_Alerte_Stock_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Article_Client_Ajouter_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Article_Client_Ajouter_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Article_Client_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Article_Client_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Article_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Article_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Bio_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Bio_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Categorie_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Categorie_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_Article_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_Article_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_Article_Temporaire_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_Article_Temporaire_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_Article_Temporaire_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_Article_Temporaire_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_Article_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_Article_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_EAN13_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_EAN13_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_EAN14_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_EAN14_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Code_EAN14_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Code_EAN14_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Compte_Comptable_Achat_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Compte_Comptable_Achat_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Compte_Comptable_Vente_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Compte_Comptable_Vente_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Conditionnement_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Controle_Liberatoire_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Controle_Liberatoire_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Date_Prix_Achat_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Date_Prix_Achat_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_DLUO_Date_Courte_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_DLUO_Date_Courte_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_DLUO_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_DLUO_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_DLUO_Mini_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_DLUO_Mini_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Droit_Douane_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Droit_Douane_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Famille_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Famille_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Gamme_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Gamme_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Gestion_Litre_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Gestion_Litre_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Certification {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Certification", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Colis {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Colis", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Colis_Dimension {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Colis_Dimension", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Colis_Poid {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Colis_Poid", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Conditionnement {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Conditionnement", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Famille {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Famille", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Informations_supplémentaires {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Informations_supplémentaires", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Palette {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Palette", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Palette_Caracteristiques {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Palette_Caracteristiques", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Palette_Dimension {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Palette_Dimension", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Palette_Palettisation {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Palette_Palettisation", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Palette_Poid {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Palette_Poid", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Provenance {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Provenance", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_Qualite {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_Qualite", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_UVC {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_UVC", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_UVC_Dimension {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_UVC_Dimension", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Groupe_UVC_Poid {
            get {
                return ResourceManager.GetString("Article_Formulaire_Groupe_UVC_Poid", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Hauteur_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Hauteur_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Hauteur_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Hauteur_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Hauteur_UVC_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Hauteur_UVC_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Articles_Associes {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Articles_Associes", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Client {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Client", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Commerce {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Commerce", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_FAF {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_FAF", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Logistique {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Logistique", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Prix_Achat {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Prix_Achat", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Header_Qualite {
            get {
                return ResourceManager.GetString("Article_Formulaire_Header_Qualite", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Incoterm_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Incoterm_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Largeur_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Largeur_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Largeur_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Largeur_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Largeur_UVC_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Largeur_UVC_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Court_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Court_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Court_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Court_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Facturation_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Facturation_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Facturation_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Facturation_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Long_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Long_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Libelle_Long_Watermark {
            get {
                return ResourceManager.GetString("Article_Formulaire_Libelle_Long_Watermark", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Livraison_Container_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Livraison_Container_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Longeur_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Longeur_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Longueur_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Longueur_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Longueur_UVC {
            get {
                return ResourceManager.GetString("Article_Formulaire_Longueur_UVC", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Marge_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Marge_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Marque_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Marque_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Nb_Litre_UVC_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Nb_Litre_UVC_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Nomenclature_CEE_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Nomenclature_CEE_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Numero_Agrement_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Numero_Agrement_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Origine_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Origine_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Particularite_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Particularite_Conditionnement_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_PCB_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_PCB_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_PCB_Couche_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_PCB_Couche_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_PCB_Couche_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_PCB_Couche_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_PCB_Palette_Supplement_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_PCB_Palette_Supplement_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poid_Net_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poid_Net_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Brut_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Brut_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Brut_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Brut_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Brut_UVC_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Brut_UVC_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Net_Egoutte_Colis_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Net_Egoutte_Colis_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Net_Egoutte_Palette_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Net_Egoutte_Palette_Label", resourceCulture);
            }
        }
        
        public static string Article_Formulaire_Poids_Net_Egoutte_UVC_Label {
            get {
                return ResourceManager.GetString("Article_Formulaire_Poids_Net_Egoutte_UVC_Label", resourceCulture);
            }
        }
    }
}
