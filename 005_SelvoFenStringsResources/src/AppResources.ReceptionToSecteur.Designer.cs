namespace SelvoFen.Strings.Resources {
    using System;
    
    
    public partial class AppResources {
        
        /// <summary>
        ///   Looks up a localized string similar to Créer un {0}.
        /// </summary>
        public static string Reception_Palette_Items_Page_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reception_Palette_Items_Page_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer le {0}.
        /// </summary>
        public static string Reception_Palette_Items_Page_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reception_Palette_Items_Page_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Poids.
        /// </summary>
        public static string Reception_Poid {
            get {
                return ResourceManager.GetString("Reception_Poid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net en kg.
        /// </summary>
        public static string Reception_Poid_Net {
            get {
                return ResourceManager.GetString("Reception_Poid_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qte UVC.
        /// </summary>
        public static string Reception_Qte_UVC {
            get {
                return ResourceManager.GetString("Reception_Qte_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saisie des informations de la palette.
        /// </summary>
        public static string Reception_SCAN {
            get {
                return ResourceManager.GetString("Reception_SCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réception flottante.
        /// </summary>
        public static string ReceptionFlottantePageTitle {
            get {
                return ResourceManager.GetString("ReceptionFlottantePageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recharger Sécurité.
        /// </summary>
        public static string Recharger_Securite_Module_Title {
            get {
                return ResourceManager.GetString("Recharger_Securite_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réclamations Clients.
        /// </summary>
        public static string Reclamation_Client_Module_Title {
            get {
                return ResourceManager.GetString("Reclamation_Client_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Reclamation_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reclamation_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer la {0}.
        /// </summary>
        public static string Reclamation_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reclamation_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        public static string Reclamation_Formulaire_Client_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Client_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Criticité.
        /// </summary>
        public static string Reclamation_Formulaire_Criticite_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Criticite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Critique.
        /// </summary>
        public static string Reclamation_Formulaire_Criticite_Libelle_Critique_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Criticite_Libelle_Critique_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Majeure.
        /// </summary>
        public static string Reclamation_Formulaire_Criticite_Libelle_Majeure_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Criticite_Libelle_Majeure_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mineure.
        /// </summary>
        public static string Reclamation_Formulaire_Criticite_Libelle_Mineure_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Criticite_Libelle_Mineure_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date de clôture.
        /// </summary>
        public static string Reclamation_Formulaire_Date_Cloture_Reclamation_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Date_Cloture_Reclamation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date de la réclamation.
        /// </summary>
        public static string Reclamation_Formulaire_Date_Reclamation_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Date_Reclamation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demande.
        /// </summary>
        public static string Reclamation_Formulaire_Demande_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Demande_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fournisseur.
        /// </summary>
        public static string Reclamation_Formulaire_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contacts.
        /// </summary>
        public static string Reclamation_Formulaire_Groupe_Contacts {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Groupe_Contacts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Détails.
        /// </summary>
        public static string Reclamation_Formulaire_Groupe_Details {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Groupe_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pied de page.
        /// </summary>
        public static string Reclamation_Formulaire_Groupe_Footer {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Groupe_Footer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Général.
        /// </summary>
        public static string Reclamation_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fichiers.
        /// </summary>
        public static string Reclamation_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Général.
        /// </summary>
        public static string Reclamation_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imputation fournisseur.
        /// </summary>
        public static string Reclamation_Formulaire_Imputation_Fournisseur_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Imputation_Fournisseur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Reclamation_Formulaire_Imputation_SEPAL_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Imputation_SEPAL_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Imputation transporteur.
        /// </summary>
        public static string Reclamation_Formulaire_Imputation_Transporteur_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Imputation_Transporteur_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Indemnité.
        /// </summary>
        public static string Reclamation_Formulaire_Indemnite_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Indemnite_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Libellé.
        /// </summary>
        public static string Reclamation_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numéro.
        /// </summary>
        public static string Reclamation_Formulaire_Numero_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Numero_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numéro en 8 digits.
        /// </summary>
        public static string Reclamation_Formulaire_Numero_Watermark {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Numero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qualification.
        /// </summary>
        public static string Reclamation_Formulaire_Qualification_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Qualification_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réponse.
        /// </summary>
        public static string Reclamation_Formulaire_Reponse_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Reponse_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salarié.
        /// </summary>
        public static string Reclamation_Formulaire_Salarie_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Salarie_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type de réclamation.
        /// </summary>
        public static string Reclamation_Formulaire_Type_Reclamation_Label {
            get {
                return ResourceManager.GetString("Reclamation_Formulaire_Type_Reclamation_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réclamations Fournisseurs.
        /// </summary>
        public static string Reclamation_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Reclamation_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réclamations.
        /// </summary>
        public static string Reclamation_Module_Title {
            get {
                return ResourceManager.GetString("Reclamation_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer une réclamation client.
        /// </summary>
        public static string Reclamations_Client_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reclamations_Client_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une réclamation client.
        /// </summary>
        public static string Reclamations_Clients_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reclamations_Clients_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer une réclamation fournisseur.
        /// </summary>
        public static string Reclamations_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reclamations_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une réclamation fournisseur.
        /// </summary>
        public static string Reclamations_Fournisseurs_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reclamations_Fournisseurs_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer un(e) {0}.
        /// </summary>
        public static string Regroupement_Comptable_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Regroupement_Comptable_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer un(e) {0}.
        /// </summary>
        public static string Regroupement_Comptable_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Regroupement_Comptable_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regroupements comptable.
        /// </summary>
        public static string Regroupement_Comptable_Module_Title {
            get {
                return ResourceManager.GetString("Regroupement_Comptable_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réinitialiser MDP.
        /// </summary>
        public static string Reinitialiser_MDP_Module_Title {
            get {
                return ResourceManager.GetString("Reinitialiser_MDP_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boutons.
        /// </summary>
        public static string RepertoireMenuPageTitle {
            get {
                return ResourceManager.GetString("RepertoireMenuPageTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Requêtes.
        /// </summary>
        public static string Request_Module_Title {
            get {
                return ResourceManager.GetString("Request_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Reservation_Campagne_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reservation_Campagne_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer la {0}.
        /// </summary>
        public static string Reservation_Campagne_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reservation_Campagne_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réservations aux campagne.
        /// </summary>
        public static string Reservation_Campagne_Module_Title {
            get {
                return ResourceManager.GetString("Reservation_Campagne_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Reservation_Dollar_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reservation_Dollar_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer la {0}.
        /// </summary>
        public static string Reservation_Dollar_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reservation_Dollar_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réservation au dollar.
        /// </summary>
        public static string Reservation_Dollar_Module_Title {
            get {
                return ResourceManager.GetString("Reservation_Dollar_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Reservation_Quantite_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Reservation_Quantite_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer la {0}.
        /// </summary>
        public static string Reservation_Quantite_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Reservation_Quantite_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réservation à quantité.
        /// </summary>
        public static string Reservation_Quantite_Module_Title {
            get {
                return ResourceManager.GetString("Reservation_Quantite_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mot de passe.
        /// </summary>
        public static string ResetMDP_Password1_Label {
            get {
                return ResourceManager.GetString("ResetMDP_Password1_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation du mot de passe.
        /// </summary>
        public static string ResetMDP_Password2_Label {
            get {
                return ResourceManager.GetString("ResetMDP_Password2_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Réinitialisation du mot de passe.
        /// </summary>
        public static string ResetMDPPageViewModelTitle {
            get {
                return ResourceManager.GetString("ResetMDPPageViewModelTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retours Clients.
        /// </summary>
        public static string Retour_Client_Module_Title {
            get {
                return ResourceManager.GetString("Retour_Client_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Retour fournisseurs de palettes.
        /// </summary>
        public static string RetourFournisseur_Palette_Title {
            get {
                return ResourceManager.GetString("RetourFournisseur_Palette_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revalorisations tarifs Fournisseur.
        /// </summary>
        public static string Revalorisation_Tarif_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Revalorisation_Tarif_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Revalorisations tarifs Transporteur.
        /// </summary>
        public static string Revalorisation_Tarif_Transport_Module_Title {
            get {
                return ResourceManager.GetString("Revalorisation_Tarif_Transport_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string RFA_Edit_Title_Create {
            get {
                return ResourceManager.GetString("RFA_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer le {0}.
        /// </summary>
        public static string RFA_Edit_Title_Update {
            get {
                return ResourceManager.GetString("RFA_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Articles.
        /// </summary>
        public static string RFA_Formulaire_Articles_Label {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Articles_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commentaire.
        /// </summary>
        public static string RFA_Formulaire_Commentaire_Label {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Commentaire_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description générique du RFA.
        /// </summary>
        public static string RFA_Formulaire_Commentaire_Watermark {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Commentaire_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Début de Validité.
        /// </summary>
        public static string RFA_Formulaire_Date_Debut_Label {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Date_Debut_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date de Fin de Validité.
        /// </summary>
        public static string RFA_Formulaire_Date_Fin_Label {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Date_Fin_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clients.
        /// </summary>
        public static string RFA_Formulaire_Groupe_Clients {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Groupe_Clients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Général.
        /// </summary>
        public static string RFA_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filtre.
        /// </summary>
        public static string RFA_Formulaire_Header_Filtre {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Header_Filtre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Libellé.
        /// </summary>
        public static string RFA_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Libellé pour l&apos;affichage du RFA.
        /// </summary>
        public static string RFA_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("RFA_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RFA.
        /// </summary>
        public static string RFA_Module_Title {
            get {
                return ResourceManager.GetString("RFA_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Ristourne_Fournisseur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Ristourne_Fournisseur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer une {0}.
        /// </summary>
        public static string Ristourne_Fournisseur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Ristourne_Fournisseur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ristournes Fournisseur.
        /// </summary>
        public static string Ristourne_Fournisseur_Module_Title {
            get {
                return ResourceManager.GetString("Ristourne_Fournisseur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyse de campagne.
        /// </summary>
        public static string Routine_AnalyseCampagne_Title {
            get {
                return ResourceManager.GetString("Routine_AnalyseCampagne_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyse des certifications.
        /// </summary>
        public static string Routine_AnalyseCertifications_Title {
            get {
                return ResourceManager.GetString("Routine_AnalyseCertifications_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factures FF Blocages.
        /// </summary>
        public static string Routine_RoutineBlocage_FacturesFF_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineBlocage_FacturesFF_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factures en Paiements.
        /// </summary>
        public static string Routine_RoutineFacturesPaiement_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineFacturesPaiement_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fichier des congés RSM.
        /// </summary>
        public static string Routine_RoutineFichierCongeRSM_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineFichierCongeRSM_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Facturation Clients.
        /// </summary>
        public static string Routine_RoutineGenerate_Facture_Client_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineGenerate_Facture_Client_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Générer des contrats fournisseurs de centrales.
        /// </summary>
        public static string Routine_RoutineGenerer_Contrats_Centrales_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineGenerer_Contrats_Centrales_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Générer des contrats fournisseurs pour les fournisseurs l&apos;adhérent.
        /// </summary>
        public static string Routine_RoutineGenerer_Contrats_Independants_Adherents_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineGenerer_Contrats_Independants_Adherents_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Création de factures clients pour les adhérents.
        /// </summary>
        public static string Routine_RoutineGenerer_Facture_Client_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineGenerer_Facture_Client_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importer commande pour appro en Master.
        /// </summary>
        public static string Routine_RoutineImportCommandeApproMOM_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineImportCommandeApproMOM_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAJ Chargements, Expéditions et Livraisons.
        /// </summary>
        public static string Routine_RoutineMAJParti_Camion_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineMAJParti_Camion_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import des Factures FDM.
        /// </summary>
        public static string Routine_RoutineMOM_FDM_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineMOM_FDM_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import des Factures MOM.
        /// </summary>
        public static string Routine_RoutineMOM_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineMOM_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export des Factures Clients.
        /// </summary>
        public static string Routine_RoutineMOMEnvoiClient_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineMOMEnvoiClient_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi palette soldées aux fournisseurs.
        /// </summary>
        public static string Routine_RoutinePalette_Solde_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutinePalette_Solde_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pareto.
        /// </summary>
        public static string Routine_RoutinePareto_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutinePareto_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picking.
        /// </summary>
        public static string Routine_RoutinePicking_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutinePicking_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recalcul Nb_jr de N-1.
        /// </summary>
        public static string Routine_RoutineRecalcul_Nb_Jr_N1_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineRecalcul_Nb_Jr_N1_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi des factures aux clients.
        /// </summary>
        public static string Routine_RoutineSend_Facture_Client_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineSend_Facture_Client_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi des BLs.
        /// </summary>
        public static string Routine_RoutineSendBLs_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineSendBLs_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi des BLs à la Douane.
        /// </summary>
        public static string Routine_RoutineSendDouane_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineSendDouane_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi Achat Sage Compta Master.
        /// </summary>
        public static string Routine_RoutineSendSageAchat_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineSendSageAchat_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Envoi Ventes Sage Compta Master.
        /// </summary>
        public static string Routine_RoutineSendSageVente_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineSendSageVente_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contrats RHD Host.
        /// </summary>
        public static string Routine_RoutineTester_Contrats_RHD_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineTester_Contrats_RHD_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Creation Assignation Cloture.
        /// </summary>
        public static string Routine_RoutineTicket_Creation_Assignation_Cloture_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineTicket_Creation_Assignation_Cloture_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TOP 20 Pickings.
        /// </summary>
        public static string Routine_RoutineTOP20Pickings_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineTOP20Pickings_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Débloquer préparations.
        /// </summary>
        public static string Routine_RoutineUnlockPreparations_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineUnlockPreparations_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Débloquer réceptions.
        /// </summary>
        public static string Routine_RoutineUnlockReceptions_Module_Title {
            get {
                return ResourceManager.GetString("Routine_RoutineUnlockReceptions_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abondement.
        /// </summary>
        public static string Salarie_Formulaire_Abondement {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Abondement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base CP N.
        /// </summary>
        public static string Salarie_Formulaire_Base_CP_N {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Base_CP_N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base CP N-1.
        /// </summary>
        public static string Salarie_Formulaire_Base_CP_N_1 {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Base_CP_N_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base RTT.
        /// </summary>
        public static string Salarie_Formulaire_Base_RTT {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Base_RTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coefficient Convention Collective.
        /// </summary>
        public static string Salarie_Formulaire_Coefficient_Convention_Collective {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Coefficient_Convention_Collective", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email.
        /// </summary>
        public static string Salarie_Formulaire_Email_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Email_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email professionnel.
        /// </summary>
        public static string Salarie_Formulaire_Email_Pro_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Email_Pro_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email professionnel.
        /// </summary>
        public static string Salarie_Formulaire_Email_Pro_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Email_Pro_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email personnel.
        /// </summary>
        public static string Salarie_Formulaire_Email_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Email_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dirigé par.
        /// </summary>
        public static string Salarie_Formulaire_Est_Dirige_Par_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Est_Dirige_Par_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fonction.
        /// </summary>
        public static string Salarie_Formulaire_Fonction_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Fonction_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresse.
        /// </summary>
        public static string Salarie_Formulaire_Groupe_Adresse {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Groupe_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Congés.
        /// </summary>
        public static string Salarie_Formulaire_Groupe_Conges {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Groupe_Conges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entreprise.
        /// </summary>
        public static string Salarie_Formulaire_Groupe_Entreprise {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Groupe_Entreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Général.
        /// </summary>
        public static string Salarie_Formulaire_Groupe_General {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Groupe_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salaires.
        /// </summary>
        public static string Salarie_Formulaire_Groupe_Salaires {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Groupe_Salaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fichiers.
        /// </summary>
        public static string Salarie_Formulaire_Header_Fichiers {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Header_Fichiers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Général.
        /// </summary>
        public static string Salarie_Formulaire_Header_General {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Header_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salaires et Congés.
        /// </summary>
        public static string Salarie_Formulaire_Header_Salaires_Conges {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Header_Salaires_Conges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type de contrat.
        /// </summary>
        public static string Salarie_Formulaire_Header_Type_Contrat {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Header_Type_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interessement.
        /// </summary>
        public static string Salarie_Formulaire_Interessement {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Interessement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cadre Renmelia.
        /// </summary>
        public static string Salarie_Formulaire_Renmelia_Cadre_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Renmelia_Cadre_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Renmelia.
        /// </summary>
        public static string Salarie_Formulaire_Renmelia_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Renmelia_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matricule.
        /// </summary>
        public static string Salarie_Formulaire_Matricule_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Matricule_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Matricule présent dans le fichier du Logiciel Paie.
        /// </summary>
        public static string Salarie_Formulaire_Matricule_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Matricule_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string Salarie_Formulaire_Mobile_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Mobile_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numéro de téléphone mobile.
        /// </summary>
        public static string Salarie_Formulaire_Mobile_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Mobile_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nb.Enfant.
        /// </summary>
        public static string Salarie_Formulaire_Nb_Enfant_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Nb_Enfant_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Niveau d&apos;éducation.
        /// </summary>
        public static string Salarie_Formulaire_Niveau_Etude_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Niveau_Etude_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nom.
        /// </summary>
        public static string Salarie_Formulaire_Nom_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Nom_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nom du salarié.
        /// </summary>
        public static string Salarie_Formulaire_Nom_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Nom_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Num de securité sociale.
        /// </summary>
        public static string Salarie_Formulaire_Num_Securite_sociale_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Num_Securite_sociale_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prenom.
        /// </summary>
        public static string Salarie_Formulaire_Prenom_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Prenom_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prenom du salarié.
        /// </summary>
        public static string Salarie_Formulaire_Prenom_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Prenom_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prime d&apos;ancienneté.
        /// </summary>
        public static string Salarie_Formulaire_Prime_Anciennete {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Prime_Anciennete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prime diverse.
        /// </summary>
        public static string Salarie_Formulaire_Prime_Divers {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Prime_Divers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salaire.
        /// </summary>
        public static string Salarie_Formulaire_Salaire {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Salaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Salarie_Formulaire_Sepal_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Sepal_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service.
        /// </summary>
        public static string Salarie_Formulaire_Service_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Service_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sexe.
        /// </summary>
        public static string Salarie_Formulaire_Sex_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Sex_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature.
        /// </summary>
        public static string Salarie_Formulaire_Signature_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Signature_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Situation maritale.
        /// </summary>
        public static string Salarie_Formulaire_Situation_Maritale_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Situation_Maritale_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Téléphone.
        /// </summary>
        public static string Salarie_Formulaire_Telephone_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Telephone_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Téléphone professionnel.
        /// </summary>
        public static string Salarie_Formulaire_Telephone_Pro_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Telephone_Pro_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Téléphone professionnel.
        /// </summary>
        public static string Salarie_Formulaire_Telephone_Pro_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Telephone_Pro_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Téléphone professionnel.
        /// </summary>
        public static string Salarie_Formulaire_Telephone_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Telephone_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigramme.
        /// </summary>
        public static string Salarie_Formulaire_Trigramme_Label {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Trigramme_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigramme utilisé dans les néocommandes.
        /// </summary>
        public static string Salarie_Formulaire_Trigramme_Watermark {
            get {
                return ResourceManager.GetString("Salarie_Formulaire_Trigramme_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salariés.
        /// </summary>
        public static string Salarie_Module_Title {
            get {
                return ResourceManager.GetString("Salarie_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Salaries_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Salaries_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer le {0}.
        /// </summary>
        public static string Salaries_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Salaries_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer une {0}.
        /// </summary>
        public static string Salle_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Salle_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer la {0}.
        /// </summary>
        public static string Salle_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Salle_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numéro.
        /// </summary>
        public static string Salle_Formulaire_Nurmero_Label {
            get {
                return ResourceManager.GetString("Salle_Formulaire_Nurmero_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numéro en 5 caractères.
        /// </summary>
        public static string Salle_Formulaire_Nurmero_Watermark {
            get {
                return ResourceManager.GetString("Salle_Formulaire_Nurmero_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Salles.
        /// </summary>
        public static string Salle_Module_Title {
            get {
                return ResourceManager.GetString("Salle_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechercher.
        /// </summary>
        public static string SearchBoxWatermark {
            get {
                return ResourceManager.GetString("SearchBoxWatermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer un {0}.
        /// </summary>
        public static string Secteur_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Secteur_Edit_Title_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Editer le {0}.
        /// </summary>
        public static string Secteur_Edit_Title_Update {
            get {
                return ResourceManager.GetString("Secteur_Edit_Title_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Libellé.
        /// </summary>
        public static string Secteur_Formulaire_Libelle_Label {
            get {
                return ResourceManager.GetString("Secteur_Formulaire_Libelle_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Le libellé du secteur.
        /// </summary>
        public static string Secteur_Formulaire_Libelle_Watermark {
            get {
                return ResourceManager.GetString("Secteur_Formulaire_Libelle_Watermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tarif.
        /// </summary>
        public static string Secteur_Formulaire_Tarif_Label {
            get {
                return ResourceManager.GetString("Secteur_Formulaire_Tarif_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Secteurs.
        /// </summary>
        public static string Secteur_Module_Title {
            get {
                return ResourceManager.GetString("Secteur_Module_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Créer un {0} Prestataire.
        /// </summary>
        public static string Secteur_Prestataire_Edit_Title_Create {
            get {
                return ResourceManager.GetString("Secteur_Prestataire_Edit_Title_Create", resourceCulture);
            }
        }
    }
}
