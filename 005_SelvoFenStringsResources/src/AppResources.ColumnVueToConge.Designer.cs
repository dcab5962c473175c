namespace SelvoFen.Strings.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        public static string Column_Vue_Palette_MappedInformation_Particularite_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Particularite_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Quantite_Restante_Colis {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Quantite_Restante_Colis", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Sous_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Sous_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Sous_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Sous_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Type_Palette", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Type_Palette_Coefficient_Camion {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Type_Palette_Coefficient_Camion", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Unite_Vente", resourceCulture);
            }
        }
        
        public static string Column_Vue_Palette_MappedInformation_Unite_Vente_KG_Litre {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Unite_Vente_KG_Litre", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Code_Article_Numeric {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Code_Article_Numeric", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Depot {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Depot", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Libelle_Article {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Libelle_Article", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Bloque_Palette {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Bloque_Palette", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Bloque_UVC {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Bloque_UVC", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Disponible_Palette {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Disponible_Palette", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Disponible_UVC {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Disponible_UVC", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Physique_Palette {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Physique_Palette", resourceCulture);
            }
        }
        
        public static string Column_Vue_Stock_Articles_List_Quantite_Physique_UVC {
            get {
                return ResourceManager.GetString("Column_Vue_Stock_Articles_List_Quantite_Physique_UVC", resourceCulture);
            }
        }
        
        public static string ComAchat_Edit_Title_Create {
            get {
                return ResourceManager.GetString("ComAchat_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string ComAchat_Edit_Title_Update {
            get {
                return ResourceManager.GetString("ComAchat_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string ComAchat_Module_Title {
            get {
                return ResourceManager.GetString("ComAchat_Module_Title", resourceCulture);
            }
        }
        
        public static string ComboBox_Empty_Watermark {
            get {
                return ResourceManager.GetString("ComboBox_Empty_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Client_Calendar_Module_Title {
            get {
                return ResourceManager.GetString("Commande_Client_Calendar_Module_Title", resourceCulture);
            }
        }
        
        public static string Commande_Client_EDI_Module_Title {
            get {
                return ResourceManager.GetString("Commande_Client_EDI_Module_Title", resourceCulture);
            }
        }
        
        public static string Commande_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Commande_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Commande_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Commande_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Attente_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Attente_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Container_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Container_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Date_Commande_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Date_Commande_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Date_Depart_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Date_Depart_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Date_Livraison_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Date_Livraison_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Devise_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Devise_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Groupe_Adresse_Facturation {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Groupe_Adresse_Facturation", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Groupe_Adresse_Livraison {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Groupe_Adresse_Livraison", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Header_Adresses {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Header_Adresses", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Nombre_Palette_Sol_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Nombre_Palette_Sol_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Nombre_Palette_Sol_Watermark {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Nombre_Palette_Sol_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Numero_Client_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Numero_Client_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Numero_Client_Watermark {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Numero_Client_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Ordre_Transport_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Ordre_Transport_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Salarie_Saisie_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Salarie_Saisie_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_Poid_Brut_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_Poid_Brut_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_Poid_Net_Egoutte_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_Poid_Net_Egoutte_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_Poid_Net_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_Poid_Net_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_TTC_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_TTC_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Total_TVA_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Total_TVA_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Formulaire_Transporteur_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Formulaire_Transporteur_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Module_Title {
            get {
                return ResourceManager.GetString("Commande_Client_Module_Title", resourceCulture);
            }
        }
        
        public static string Commande_Client_Total_Colis_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Total_Colis_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Total_Poids_Brut_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Total_Poids_Brut_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Total_Poids_Net_Egoutte_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Total_Poids_Net_Egoutte_Label", resourceCulture);
            }
        }
        
        public static string Commande_Client_Total_Poids_Net_Label {
            get {
                return ResourceManager.GetString("Commande_Client_Total_Poids_Net_Label", resourceCulture);
            }
        }
        
        public static string Commande_Formulaire_Montant_OT_Label {
            get {
                return ResourceManager.GetString("Commande_Formulaire_Montant_OT_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Calendar_Module_Title {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Calendar_Module_Title", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Confirmation_Production {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Confirmation_Production", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Commentaire_BL_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Commentaire_BL_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Confirmation_Production {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Confirmation_Production", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Cout_OT_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Cout_OT_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Date_Commande_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Date_Commande_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Date_Depart_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Date_Depart_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Date_Livraison_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Date_Livraison_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Depot_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Depot_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Devise_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Devise_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Nombre_Palette_Sol_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Nombre_Palette_Sol_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Nombre_Palette_Sol_Watermark {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Nombre_Palette_Sol_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Numero_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Numero_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Ordre_Transport_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Ordre_Transport_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Salarie_Saisie_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Salarie_Saisie_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Brut_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Brut_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Colis_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Colis_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Poid_Brut_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Poid_Brut_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Poid_Net_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Poid_Net_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Poids_Net_Egoutte_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Poids_Net_Egoutte_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_Poids_Net_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_Poids_Net_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_TTC_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_TTC_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Total_TVA_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Total_TVA_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Formulaire_Transporteur_Label {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Formulaire_Transporteur_Label", resourceCulture);
            }
        }
        
        public static string Commande_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Commande_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Commande_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Commentaire_Article_Commande_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Commande_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Commentaire_Article_Commande_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Commande_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Commentaire_Article_Commande_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Commentaire_Article_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Commentaire_Article_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Formulaire_Articles_Label {
            get {
                return ResourceManager.GetString("Commentaire_Article_Formulaire_Articles_Label", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Formulaire_Clients_Label {
            get {
                return ResourceManager.GetString("Commentaire_Article_Formulaire_Clients_Label", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Commentaire_Article_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Formulaire_Forfait_Transport_Label {
            get {
                return ResourceManager.GetString("Commentaire_Article_Formulaire_Forfait_Transport_Label", resourceCulture);
            }
        }
        
        public static string Commentaire_Article_Module_Title {
            get {
                return ResourceManager.GetString("Commentaire_Article_Module_Title", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Commission_MOM_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Commission_MOM_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Clients_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Clients_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Cout_Logistique_Tonne_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Cout_Logistique_Tonne_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Cout_Logistique_Tonne_Torvolix_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Cout_Logistique_Tonne_Torvolix_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Cout_Logistique_Tonne_MBG_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Cout_Logistique_Tonne_MBG_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Header_Filtre {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Header_Filtre", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Taux_Torvolix_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Taux_Torvolix_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Formulaire_Taux_MBG_Label {
            get {
                return ResourceManager.GetString("Commission_MOM_Formulaire_Taux_MBG_Label", resourceCulture);
            }
        }
        
        public static string Commission_MOM_Module_Title {
            get {
                return ResourceManager.GetString("Commission_MOM_Module_Title", resourceCulture);
            }
        }
        
        public static string Compte_Comptable_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Compte_Comptable_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Compte_Comptable_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Compte_Comptable_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Compte_Comptable_Module_Title {
            get {
                return ResourceManager.GetString("Compte_Comptable_Module_Title", resourceCulture);
            }
        }
        
        public static string Compte_ComptablePageViewModel {
            get {
                return ResourceManager.GetString("Compte_ComptablePageViewModel", resourceCulture);
            }
        }
        
        public static string Conditionnement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Conditionnement_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Conditionnement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Conditionnement_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Conditionnement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Conditionnement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Conditionnement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Conditionnement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Conditionnement_Formulaire_Type_Conditionnement_Label {
            get {
                return ResourceManager.GetString("Conditionnement_Formulaire_Type_Conditionnement_Label", resourceCulture);
            }
        }
        
        public static string Conditionnement_Module_Title {
            get {
                return ResourceManager.GetString("Conditionnement_Module_Title", resourceCulture);
            }
        }
        
        public static string Conge_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Conge_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Conge_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Conge_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_ApresMidi_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_ApresMidi_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Commentaire_Salaire_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Commentaire_Salaire_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Commentaire_Valide_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Commentaire_Valide_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Commentaire_Valide_Watermark {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Commentaire_Valide_Watermark", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Day_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Day_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Groupe_Demande {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Groupe_Demande", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Groupe_Reponse {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Groupe_Reponse", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Half_Day_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Half_Day_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Holidays_Valide_Libelle_En_Attente_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Holidays_Valide_Libelle_En_Attente_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Holidays_Valide_Libelle_Refuse_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Holidays_Valide_Libelle_Refuse_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Holidays_Valide_Libelle_Valide_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Holidays_Valide_Libelle_Valide_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Matin_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Matin_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Nombre_Jour_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Nombre_Jour_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Salaire_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Salaire_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Salarie_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Salarie_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Solde_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Solde_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Type_Conge_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Type_Conge_Label", resourceCulture);
            }
        }
        
        public static string Conge_Formulaire_Valide_Label {
            get {
                return ResourceManager.GetString("Conge_Formulaire_Valide_Label", resourceCulture);
            }
        }
    }
}
