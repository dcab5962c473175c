namespace SelvoFen.Strings.Resources {
    public partial class AppResources {
        
        public static string Conge_Module_Title {
            get {
                return ResourceManager.GetString("Conge_Module_Title", resourceCulture);
            }
        }

        public static string Conge_Schedule_Module_Title {
            get {
                return ResourceManager.GetString("Conge_Schedule_Module_Title", resourceCulture);
            }
        }
        
        public static string Conge_Text_Reponse {
            get {
                return ResourceManager.GetString("Conge_Text_Reponse", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Email_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Email_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Email_Watermark {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Email_Watermark", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Entreprise_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Entreprise_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Est_Dirige_Par_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Est_Dirige_Par_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Fonction_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Fonction_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Gestion_Crise_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Gestion_Crise_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Groupe_Entreprise {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Groupe_Entreprise", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Mobile_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Mobile_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Mobile_Watermark {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Mobile_Watermark", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Nom_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Nom_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Nom_Watermark {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Nom_Watermark", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Prenom_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Prenom_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Prenom_Watermark {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Prenom_Watermark", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Service_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Service_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Sex_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Sex_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Telephone_Label {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Telephone_Label", resourceCulture);
            }
        }
        
        public static string Contact_Formulaire_Telephone_Watermark {
            get {
                return ResourceManager.GetString("Contact_Formulaire_Telephone_Watermark", resourceCulture);
            }
        }
        
        public static string Contact_Module_Title {
            get {
                return ResourceManager.GetString("Contact_Module_Title", resourceCulture);
            }
        }

        public static string Contacts_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Contacts_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Contacts_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Contacts_Edit_Title_Update", resourceCulture);
            }
        }

        public static string Contaminant_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Contaminant_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Contaminant_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Contaminant_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Contaminant_Module_Title {
            get {
                return ResourceManager.GetString("Contaminant_Module_Title", resourceCulture);
            }
        }

        public static string Conteneur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Conteneur_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Conteneur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Conteneur_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Commande_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Commande_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Date_Livraison_Prevue {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Date_Livraison_Prevue", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Date_RDV_Sepal_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Date_RDV_Sepal_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Date_Reglement_Facture_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Date_Reglement_Facture_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_ETA_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_ETA_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_ETD_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_ETD_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Facture_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Facture_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Montant_Facture_Euro_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Montant_Facture_Euro_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Montant_Facture_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Montant_Facture_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_Fournisseur_Watermark {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_Fournisseur_Watermark", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_TC_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_TC_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_TC_Watermark {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_TC_Watermark", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Sans_Transitaire_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Sans_Transitaire_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Formulaire_Transitaire_Label {
            get {
                return ResourceManager.GetString("Conteneur_Formulaire_Transitaire_Label", resourceCulture);
            }
        }
        
        public static string Conteneur_Module_Title {
            get {
                return ResourceManager.GetString("Conteneur_Module_Title", resourceCulture);
            }
        }

        public static string Contrat_Achat_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Devise_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Devise_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Contrat_achat_Formulaire_Header_Incoterm {
            get {
                return ResourceManager.GetString("Contrat_achat_Formulaire_Header_Incoterm", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm_Assurance_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm_Assurance_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm_Droit_Douane_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm_Droit_Douane_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm_Fret_Maritime_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm_Fret_Maritime_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm_Transport_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm_Transport_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Incoterm_Ville_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Incoterm_Ville_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Salarie_Saisie_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Salarie_Saisie_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Formulaire_Statut_Contrat_Label {
            get {
                return ResourceManager.GetString("Contrat_Achat_Formulaire_Statut_Contrat_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Achat_Module_Title {
            get {
                return ResourceManager.GetString("Contrat_Achat_Module_Title", resourceCulture);
            }
        }

        public static string Contrat_Date_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Contrat_Date_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Contrat_Date_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Contrat_Date_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Contrat_Date_Formulaire_Valeur_Label {
            get {
                return ResourceManager.GetString("Contrat_Date_Formulaire_Valeur_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Date_Module_Title {
            get {
                return ResourceManager.GetString("Contrat_Date_Module_Title", resourceCulture);
            }
        }

        public static string Contrat_Prestataire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Contrat_Prestataire_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Contrat_Prestataire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Contrat_Prestataire_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Contrat_Prestataire_Module_Title {
            get {
                return ResourceManager.GetString("Contrat_Prestataire_Module_Title", resourceCulture);
            }
        }

        public static string Contrat_Vente_Formulaire_Adresse_Entreprise_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Adresse_Entreprise_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Bouton_Generer_Tarif_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Bouton_Generer_Tarif_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_En_Tete_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_En_Tete_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_En_Tete_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_En_Tete_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_Pied_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_Pied_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_Pied_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_Pied_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Dep_Client_Force_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Dep_Client_Force_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Depot_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Depot_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Devise_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Devise_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Header_General", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Libelle_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Libelle_Fournisseur_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Libelle_Fournisseur_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Libelle_Fournisseur_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Libelle_Tranche_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Libelle_Tranche_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Salarie_Saisie_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Salarie_Saisie_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Formulaire_Statut_Contrat_Label {
            get {
                return ResourceManager.GetString("Contrat_Vente_Formulaire_Statut_Contrat_Label", resourceCulture);
            }
        }
        
        public static string Contrat_Vente_Module_Title {
            get {
                return ResourceManager.GetString("Contrat_Vente_Module_Title", resourceCulture);
            }
        }

        public static string Contrat_Vente_Module_v2_Title {
            get {
                return ResourceManager.GetString("Contrat_Vente_Module_v2_Title", resourceCulture);
            }
        }

        public static string Controle_Etiquette_Module_Title {
            get {
                return ResourceManager.GetString("Controle_Etiquette_Module_Title", resourceCulture);
            }
        }

        public static string Correction_Palette_Title {
            get {
                return ResourceManager.GetString("Correction_Palette_Title", resourceCulture);
            }
        }

        public static string Coumn_Incoterm_Fret_Maritime {
            get {
                return ResourceManager.GetString("Coumn_Incoterm_Fret_Maritime", resourceCulture);
            }
        }

        public static string Cout_Supplementaire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Cout_Supplementaire_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Cout_Supplementaire_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Cout_Supplementaire_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Cout_Supplementaire_Type_Valeur_False {
            get {
                return ResourceManager.GetString("Cout_Supplementaire_Type_Valeur_False", resourceCulture);
            }
        }
        
        public static string Cout_Supplementaire_Type_Valeur_Null {
            get {
                return ResourceManager.GetString("Cout_Supplementaire_Type_Valeur_Null", resourceCulture);
            }
        }
        
        public static string Cout_Supplementaire_Type_Valeur_True {
            get {
                return ResourceManager.GetString("Cout_Supplementaire_Type_Valeur_True", resourceCulture);
            }
        }

        public static string CPV_Edit_Title_Create {
            get {
                return ResourceManager.GetString("CPV_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string CPV_Edit_Title_Update {
            get {
                return ResourceManager.GetString("CPV_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Articles_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Articles_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Clients_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Clients_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Condition_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Condition_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Header_Filtre {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Header_Filtre", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Type_Remise_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Type_Remise_Label", resourceCulture);
            }
        }
        
        public static string CPV_Formulaire_Valeur_Label {
            get {
                return ResourceManager.GetString("CPV_Formulaire_Valeur_Label", resourceCulture);
            }
        }
        
        public static string CPV_Module_Title {
            get {
                return ResourceManager.GetString("CPV_Module_Title", resourceCulture);
            }
        }

        public static string CustomersComplaintsPageTitle {
            get {
                return ResourceManager.GetString("CustomersComplaintsPageTitle", resourceCulture);
            }
        }
        
        public static string CustomersPageTitleCreate {
            get {
                return ResourceManager.GetString("CustomersPageTitleCreate", resourceCulture);
            }
        }
        
        public static string CustomersPageTitleUpdate {
            get {
                return ResourceManager.GetString("CustomersPageTitleUpdate", resourceCulture);
            }
        }

        public static string DatePicker_Empty {
            get {
                return ResourceManager.GetString("DatePicker_Empty", resourceCulture);
            }
        }

        public static string Deblocage_Financier_Enveloppe_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Deblocage_Financier_Enveloppe_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Deblocage_Financier_Enveloppe_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Deblocage_Financier_Enveloppe_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Deblocage_Financier_Enveloppe_Module_Title {
            get {
                return ResourceManager.GetString("Deblocage_Financier_Enveloppe_Module_Title", resourceCulture);
            }
        }

        public static string Delai_Reglement_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Delai_Reglement_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Delai_Reglement_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Code_Label {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Code_Label", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Code_Watermark {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Code_Watermark", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Valeur_Label {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Valeur_Label", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Formulaire_Valeur_Watermark {
            get {
                return ResourceManager.GetString("Delai_Reglement_Formulaire_Valeur_Watermark", resourceCulture);
            }
        }
        
        public static string Delai_Reglement_Module_Title {
            get {
                return ResourceManager.GetString("Delai_Reglement_Module_Title", resourceCulture);
            }
        }

        public static string Depot_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Depot_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Depot_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Depot_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Depot_Formulaire_Affiche_Liste_Label {
            get {
                return ResourceManager.GetString("Depot_Formulaire_Affiche_Liste_Label", resourceCulture);
            }
        }
        
        public static string Depot_Formulaire_Commentaire_Livraison_Label {
            get {
                return ResourceManager.GetString("Depot_Formulaire_Commentaire_Livraison_Label", resourceCulture);
            }
        }
        
        public static string Depot_Formulaire_Direct_Label {
            get {
                return ResourceManager.GetString("Depot_Formulaire_Direct_Label", resourceCulture);
            }
        }
        
        public static string Depot_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Depot_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        public static string Depot_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Depot_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        public static string Depot_Module_Title {
            get {
                return ResourceManager.GetString("Depot_Module_Title", resourceCulture);
            }
        }

        public static string Depot_Palette_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Depot_Palette_Edit_Title_Create", resourceCulture);
            }
        }
        
        public static string Depot_Palette_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Depot_Palette_Edit_Title_Update", resourceCulture);
            }
        }
        
        public static string Depot_Palette_Formulaire_Date_Depot_Label {
            get {
                return ResourceManager.GetString("Depot_Palette_Formulaire_Date_Depot_Label", resourceCulture);
            }
        }
    }
}
