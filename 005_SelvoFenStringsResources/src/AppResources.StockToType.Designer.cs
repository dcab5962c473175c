namespace SelvoFen.Strings.Resources {
    public partial class AppResources {
        
        public static string Stock_A_Date_Quantite_A_Commander_Palette {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_A_Commander_Palette", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_A_Commander_UVC {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_A_Commander_UVC", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Client_Colis {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Client_Colis", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Client_Palette {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Client_Palette", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Client_UVC {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Client_UVC", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Fournisseur_Colis {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Fournisseur_Colis", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Fournisseur_Palette {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Fournisseur_Palette", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Commande_Fournisseur_UVC {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Commande_Fournisseur_UVC", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Dispo_Colis {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Dispo_Colis", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Dispo_Palette {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Dispo_Palette", resourceCulture);
            }
        }
        
        public static string Stock_A_Date_Quantite_Dispo_UVC {
            get {
                return ResourceManager.GetString("Stock_A_Date_Quantite_Dispo_UVC", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Date_Evenement_Label {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Date_Evenement_Label", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Entreprise_Label {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Entreprise_Label", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Groupe_Contacts {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Groupe_Contacts", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Groupe_Participants {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Groupe_Participants", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Groupe_Salaries {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Groupe_Salaries", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Header_Participants {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Header_Participants", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Nom_Evenement_Label {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Nom_Evenement_Label", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Nom_Evenement_Watermark {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Nom_Evenement_Watermark", resourceCulture);
            }
        }
        
        public static string Suivi_Commercial_Formulaire_Type_Evenement_Label {
            get {
                return ResourceManager.GetString("Suivi_Commercial_Formulaire_Type_Evenement_Label", resourceCulture);
            }
        }
        
        public static string Suivi_Commerciaux_Module_Title {
            get {
                return ResourceManager.GetString("Suivi_Commerciaux_Module_Title", resourceCulture);
            }
        }
        
        public static string Suivi_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Suivi_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Suivi_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Suivi_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Suivi_Etiquette_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Suivi_Etiquette_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Suivi_Etiquette_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Suivi_Etiquette_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Suivi_Etiquette_Module_Title {
            get {
                return ResourceManager.GetString("Suivi_Etiquette_Module_Title", resourceCulture);
            }
        }
        
        public static string Super_Budget_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Super_Budget_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Super_Budget_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Super_Budget_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Super_Budget_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Super_Budget_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Super_Budget_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Super_Budget_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Super_Budget_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Super_Budget_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Super_Budget_Formulaire_Montant_Label {
            get {
                return ResourceManager.GetString("Super_Budget_Formulaire_Montant_Label", resourceCulture);
            }
        }
        
        public static string Super_Budget_Module_Title {
            get {
                return ResourceManager.GetString("Super_Budget_Module_Title", resourceCulture);
            }
        }
        
        public static string Supplier_Avoirs_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Supplier_Avoirs_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Supplier_Avoirs_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Supplier_Avoirs_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Supplier_Avoirs_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Supplier_Avoirs_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Supplier_Avoirs_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Supplier_Avoirs_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Supplier_Commandes_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Supplier_Commandes_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Supplier_Commandes_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Supplier_Commandes_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Supplier_Factures_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Supplier_Factures_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Supplier_Factures_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Supplier_Factures_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Supplier_Retours_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Supplier_Retours_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Supplier_Retours_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Supplier_Retours_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string SuppliersComplaintsPageTitle {
            get {
                return ResourceManager.GetString("SuppliersComplaintsPageTitle", resourceCulture);
            }
        }
        
        public static string SuppliersPageTitleCreate {
            get {
                return ResourceManager.GetString("SuppliersPageTitleCreate", resourceCulture);
            }
        }
        
        public static string SuppliersPageTitleUpdate {
            get {
                return ResourceManager.GetString("SuppliersPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Tarif_Transport_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Tarif_Transport_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Formulaire_Groupe_Arrivee {
            get {
                return ResourceManager.GetString("Tarif_Transport_Formulaire_Groupe_Arrivee", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Formulaire_Groupe_Depart {
            get {
                return ResourceManager.GetString("Tarif_Transport_Formulaire_Groupe_Depart", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Formulaire_Groupe_Tranche {
            get {
                return ResourceManager.GetString("Tarif_Transport_Formulaire_Groupe_Tranche", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Formulaire_Informations_Generales {
            get {
                return ResourceManager.GetString("Tarif_Transport_Formulaire_Informations_Generales", resourceCulture);
            }
        }
        
        public static string Tarif_Transport_Module_Title {
            get {
                return ResourceManager.GetString("Tarif_Transport_Module_Title", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_CP_Arrivee_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_CP_Arrivee_Label", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_CP_Arrivee_Watermark {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_CP_Arrivee_Watermark", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_CP_Depart_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_CP_Depart_Label", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_CP_Depart_Watermark {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_CP_Depart_Watermark", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_Date_Validite_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_Date_Validite_Label", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_Pays_Arrivee_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_Pays_Arrivee_Label", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_Pays_Depart_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_Pays_Depart_Label", resourceCulture);
            }
        }
        
        public static string Tarif_Transporteur_Formulaire_Transporteur_Label {
            get {
                return ResourceManager.GetString("Tarif_Transporteur_Formulaire_Transporteur_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Taux_TVA_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Taux_TVA_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Code_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Code_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Compte_Comptable_Achat_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Compte_Comptable_Achat_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Compte_Comptable_Vente_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Compte_Comptable_Vente_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Neutralise_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Neutralise_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Formulaire_Valeur_Label {
            get {
                return ResourceManager.GetString("Taux_TVA_Formulaire_Valeur_Label", resourceCulture);
            }
        }
        
        public static string Taux_TVA_Module_Title {
            get {
                return ResourceManager.GetString("Taux_TVA_Module_Title", resourceCulture);
            }
        }
        
        public static string Test_Etiquette_Module_Title {
            get {
                return ResourceManager.GetString("Test_Etiquette_Module_Title", resourceCulture);
            }
        }
        
        public static string TestEtiquette_Formulaire_Colis_Label {
            get {
                return ResourceManager.GetString("TestEtiquette_Formulaire_Colis_Label", resourceCulture);
            }
        }
        
        public static string TestEtiquette_Formulaire_Palette_Label {
            get {
                return ResourceManager.GetString("TestEtiquette_Formulaire_Palette_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Ticket_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Ticket_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Ticket_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Clos_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Clos_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Clos_Libelle_Clos_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Clos_Libelle_Clos_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Clos_Libelle_Non_Clos_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Clos_Libelle_Non_Clos_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Criticite_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Criticite_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Criticite_Watermark {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Criticite_Watermark", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Date_Creation_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Date_Creation_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Date_Reponse_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Date_Reponse_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Groupe_Demande {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Groupe_Demande", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Groupe_Reponse {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Groupe_Reponse", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Sujet_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Sujet_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Texte_Demande_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Texte_Demande_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Texte_Reponse_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Texte_Reponse_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Type_Ticket_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Type_Ticket_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Utilisateur_Demande_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Utilisateur_Demande_Label", resourceCulture);
            }
        }
        
        public static string Ticket_Formulaire_Utilisateur_Reponse_Label {
            get {
                return ResourceManager.GetString("Ticket_Formulaire_Utilisateur_Reponse_Label", resourceCulture);
            }
        }
        
        public static string Today {
            get {
                return ResourceManager.GetString("Today", resourceCulture);
            }
        }
        
        public static string Tracabilite_Module_Title {
            get {
                return ResourceManager.GetString("Tracabilite_Module_Title", resourceCulture);
            }
        }
        
        public static string Tranche_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Tranche_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Tranche_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Tranche_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Transformation_Palette_Title {
            get {
                return ResourceManager.GetString("Transformation_Palette_Title", resourceCulture);
            }
        }
        
        public static string Transport_Commandes_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Transport_Commandes_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Transport_Commandes_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Transport_Commandes_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Commentaire_En_Tete_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Commentaire_En_Tete_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Commentaire_En_Tete_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Commentaire_En_Tete_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Commentaire_Pied_Page_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Commentaire_Pied_Page_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Commentaire_Pied_Page_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Commentaire_Pied_Page_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Createur_OT_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Createur_OT_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Date_Ordre_Transport_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Date_Ordre_Transport_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Supp_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Supp_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Supp_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Supp_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Total_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Total_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Total_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Total_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Transport_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Transport_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Montant_Transport_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Montant_Transport_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Nb_Palette_Franco_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Nb_Palette_Franco_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Nb_Palette_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Nb_Palette_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Nurmero_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Nurmero_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Nurmero_Watermark {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Nurmero_Watermark", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Taux_TVA_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Taux_TVA_Label", resourceCulture);
            }
        }
        
        public static string Transport_Order_Formulaire_Transporteur_Label {
            get {
                return ResourceManager.GetString("Transport_Order_Formulaire_Transporteur_Label", resourceCulture);
            }
        }
        
        public static string Transporteur_Module_Title {
            get {
                return ResourceManager.GetString("Transporteur_Module_Title", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Ambiant {
            get {
                return ResourceManager.GetString("TriCheckBox_Ambiant", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Client {
            get {
                return ResourceManager.GetString("TriCheckBox_Client", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Frais {
            get {
                return ResourceManager.GetString("TriCheckBox_Frais", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Non {
            get {
                return ResourceManager.GetString("TriCheckBox_Non", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Oui {
            get {
                return ResourceManager.GetString("TriCheckBox_Oui", resourceCulture);
            }
        }
        
        public static string TriCheckBox_SEPAL {
            get {
                return ResourceManager.GetString("TriCheckBox_SEPAL", resourceCulture);
            }
        }
        
        public static string TriCheckBox_Surgele {
            get {
                return ResourceManager.GetString("TriCheckBox_Surgele", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Adresse_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Adresse_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Default_For_Courrier_Label {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Default_For_Courrier_Label", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Default_For_Facture_Label {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Default_For_Facture_Label", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Default_For_Livraison_Label {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Default_For_Livraison_Label", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Default_For_OT_Label {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Default_For_OT_Label", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Adresse_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Type_Adresse_Module_Title {
            get {
                return ResourceManager.GetString("Type_Adresse_Module_Title", resourceCulture);
            }
        }
        
        public static string Type_Budget_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Budget_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Budget_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Budget_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Budget_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Budget_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Type_Budget_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Budget_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Type_Budget_Module_Title {
            get {
                return ResourceManager.GetString("Type_Budget_Module_Title", resourceCulture);
            }
        }
        
        public static string Type_Certification_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Certification_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Certification_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Certification_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Certification_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Certification_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Type_Certification_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Certification_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Type_Certification_Module_Title {
            get {
                return ResourceManager.GetString("Type_Certification_Module_Title", resourceCulture);
            }
        }
        
        public static string Type_Client_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Client_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Client_Module_Title {
            get {
                return ResourceManager.GetString("Type_Client_Module_Title", resourceCulture);
            }
        }
        
        public static string Type_Conditionnement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Conditionnement_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Conditionnement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Conditionnement_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Conditionnement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Conditionnement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Type_Conditionnement_Formulaire_Libelle_Watermrark {
            get {
                return ResourceManager.GetString("Type_Conditionnement_Formulaire_Libelle_Watermrark", resourceCulture);
            }
        }
        
        public static string Type_Conditionnement_Module_Title {
            get {
                return ResourceManager.GetString("Type_Conditionnement_Module_Title", resourceCulture);
            }
        }
        
        public static string Type_Conge_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Type_Conge_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Type_Conge_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Type_Conge_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Type_Conge_Formulaire_Aucun_Label {
            get {
                return ResourceManager.GetString("Type_Conge_Formulaire_Aucun_Label", resourceCulture);
            }
        }
        
        public static string Type_Conge_Formulaire_CP_Label {
            get {
                return ResourceManager.GetString("Type_Conge_Formulaire_CP_Label", resourceCulture);
            }
        }
        
        public static string Type_Conge_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Type_Conge_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Type_Conge_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Type_Conge_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
    }
}
