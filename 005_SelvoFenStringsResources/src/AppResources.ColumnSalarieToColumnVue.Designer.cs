namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    public partial class AppResources {
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à E-mail.
        /// </summary>
        public static string Column_Salarie_Email_Pro {
            get {
                return ResourceManager.GetString("Column_Salarie_Email_Pro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dirigé par.
        /// </summary>
        public static string Column_Salarie_MappedInformation_EstDirigePar {
            get {
                return ResourceManager.GetString("Column_Salarie_MappedInformation_EstDirigePar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fonction.
        /// </summary>
        public static string Column_Salarie_MappedInformation_Fonction {
            get {
                return ResourceManager.GetString("Column_Salarie_MappedInformation_Fonction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Service.
        /// </summary>
        public static string Column_Salarie_MappedInformation_Service {
            get {
                return ResourceManager.GetString("Column_Salarie_MappedInformation_Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Matricule.
        /// </summary>
        public static string Column_Salarie_Matricule {
            get {
                return ResourceManager.GetString("Column_Salarie_Matricule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nb enfant.
        /// </summary>
        public static string Column_Salarie_Nb_Enfant {
            get {
                return ResourceManager.GetString("Column_Salarie_Nb_Enfant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Niveau d&apos;étude.
        /// </summary>
        public static string Column_Salarie_Niveau_Etude {
            get {
                return ResourceManager.GetString("Column_Salarie_Niveau_Etude", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro sécurité sociale.
        /// </summary>
        public static string Column_Salarie_Num_Securite_sociale {
            get {
                return ResourceManager.GetString("Column_Salarie_Num_Securite_sociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Situation maritale.
        /// </summary>
        public static string Column_Salarie_Situation_Maritale {
            get {
                return ResourceManager.GetString("Column_Salarie_Situation_Maritale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string Column_Salarie_Telephone_Pro {
            get {
                return ResourceManager.GetString("Column_Salarie_Telephone_Pro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trigramme.
        /// </summary>
        public static string Column_Salarie_Trigramme {
            get {
                return ResourceManager.GetString("Column_Salarie_Trigramme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot.
        /// </summary>
        public static string Column_Salle_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Salle_MappedInformation_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string Column_Salle_Numero {
            get {
                return ResourceManager.GetString("Column_Salle_Numero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Secteur_Libelle {
            get {
                return ResourceManager.GetString("Column_Secteur_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif.
        /// </summary>
        public static string Column_Secteur_Tarif {
            get {
                return ResourceManager.GetString("Column_Secteur_Tarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Security_Group_Libelle {
            get {
                return ResourceManager.GetString("Column_Security_Group_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Security.
        /// </summary>
        public static string Column_Security_Group_MappedInformation_Security {
            get {
                return ResourceManager.GetString("Column_Security_Group_MappedInformation_Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Service_Libelle {
            get {
                return ResourceManager.GetString("Column_Service_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Sex_Libelle {
            get {
                return ResourceManager.GetString("Column_Sex_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde fournisseur.
        /// </summary>
        public static string Column_Solde_Palette_Fournisseur_Solde {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Fournisseur_Solde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string Column_Solde_Palette_Fournisseur_Transporteur {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Fournisseur_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type palette.
        /// </summary>
        public static string Column_Solde_Palette_Fournisseur_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Fournisseur_Type_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Solde.
        /// </summary>
        public static string Column_Solde_Palette_Solde {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Solde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string Column_Solde_Palette_Transporteur {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type palette.
        /// </summary>
        public static string Column_Solde_Palette_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Solde_Palette_Type_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie avoir.
        /// </summary>
        public static string Column_Sous_Categorie_Avoir_Libelle {
            get {
                return ResourceManager.GetString("Column_Sous_Categorie_Avoir_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Sous_Categorie_Avoir_MappedInformation_Categorie_Avoir {
            get {
                return ResourceManager.GetString("Column_Sous_Categorie_Avoir_MappedInformation_Categorie_Avoir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Sous_Categorie_Independante_Libelle {
            get {
                return ResourceManager.GetString("Column_Sous_Categorie_Independante_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous famille.
        /// </summary>
        public static string Column_Sous_Categorie_Libelle {
            get {
                return ResourceManager.GetString("Column_Sous_Categorie_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Sous_Categorie_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Sous_Categorie_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Sous_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("Column_Sous_Conditionnement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Sous_Conditionnement_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Sous_Conditionnement_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type conditionnement.
        /// </summary>
        public static string Column_Sous_Conditionnement_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Sous_Conditionnement_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-sous famille.
        /// </summary>
        public static string Column_Sous_Sous_Categorie_Libelle {
            get {
                return ResourceManager.GetString("Column_Sous_Sous_Categorie_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Sous_Sous_Categorie_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Sous_Sous_Categorie_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous famille.
        /// </summary>
        public static string Column_Sous_Sous_Categorie_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Sous_Sous_Categorie_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Background.
        /// </summary>
        public static string Column_Statut_Contrat_BackgroundToSet {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_BackgroundToSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clos.
        /// </summary>
        public static string Column_Statut_Contrat_Clos {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_Clos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépassé.
        /// </summary>
        public static string Column_Statut_Contrat_Depasse {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_Depasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libelle.
        /// </summary>
        public static string Column_Statut_Contrat_Libelle {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est l&apos;étape suivante de.
        /// </summary>
        public static string Column_Statut_Contrat_MappedInformation_EstLEtapeSuivanteDe {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_MappedInformation_EstLEtapeSuivanteDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé.
        /// </summary>
        public static string Column_Statut_Contrat_Valide {
            get {
                return ResourceManager.GetString("Column_Statut_Contrat_Valide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Statut_Libelle {
            get {
                return ResourceManager.GetString("Column_Statut_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Column_Suivi_Commercial_Commentaire {
            get {
                return ResourceManager.GetString("Column_Suivi_Commercial_Commentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string Column_Suivi_Commercial_Date_Evenement {
            get {
                return ResourceManager.GetString("Column_Suivi_Commercial_Date_Evenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Entreprise.
        /// </summary>
        public static string Column_Suivi_Commercial_MappedInformation_Entreprise {
            get {
                return ResourceManager.GetString("Column_Suivi_Commercial_MappedInformation_Entreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type.
        /// </summary>
        public static string Column_Suivi_Commercial_MappedInformation_Type_Evenement {
            get {
                return ResourceManager.GetString("Column_Suivi_Commercial_MappedInformation_Type_Evenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string Column_Suivi_Commercial_Nom_Evenement {
            get {
                return ResourceManager.GetString("Column_Suivi_Commercial_Nom_Evenement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string Column_Suivi_Date_Fin_Suivi {
            get {
                return ResourceManager.GetString("Column_Suivi_Date_Fin_Suivi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant dans ObjectBDD.
        /// </summary>
        public static string Column_Suivi_MappedInformation_IdentifiantObjectBDD {
            get {
                return ResourceManager.GetString("Column_Suivi_MappedInformation_IdentifiantObjectBDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ObjectBDD.
        /// </summary>
        public static string Column_Suivi_ObjectBDD {
            get {
                return ResourceManager.GetString("Column_Suivi_ObjectBDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string Column_Super_Budget_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Super_Budget_Date_Debut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string Column_Super_Budget_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Super_Budget_Date_Fin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Super_Budget_Libelle {
            get {
                return ResourceManager.GetString("Column_Super_Budget_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant.
        /// </summary>
        public static string Column_Super_Budget_Montant {
            get {
                return ResourceManager.GetString("Column_Super_Budget_Montant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal arrivée.
        /// </summary>
        public static string Column_Tarif_Transport_CP_Arrivee {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_CP_Arrivee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code postal départ.
        /// </summary>
        public static string Column_Tarif_Transport_CP_Depart {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_CP_Depart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de validité.
        /// </summary>
        public static string Column_Tarif_Transport_Date_Validite {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_Date_Validite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé arrivée.
        /// </summary>
        public static string Column_Tarif_Transport_Libelle_Arrivee {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_Libelle_Arrivee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé départ.
        /// </summary>
        public static string Column_Tarif_Transport_Libelle_Depart {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_Libelle_Depart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays arrivée.
        /// </summary>
        public static string Column_Tarif_Transport_MappedInformation_Pays_Arrivee {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_MappedInformation_Pays_Arrivee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays départ.
        /// </summary>
        public static string Column_Tarif_Transport_MappedInformation_Pays_Depart {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_MappedInformation_Pays_Depart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transporteur.
        /// </summary>
        public static string Column_Tarif_Transport_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_MappedInformation_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à nb palettes.
        /// </summary>
        public static string Column_Tarif_Transport_Nombre_Palette {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_Nombre_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix.
        /// </summary>
        public static string Column_Tarif_Transport_Prix {
            get {
                return ResourceManager.GetString("Column_Tarif_Transport_Prix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Column_Taux_TVA_Code {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte comptable achat.
        /// </summary>
        public static string Column_Taux_TVA_Compte_Comptable_Achat {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Compte_Comptable_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte comptable vente.
        /// </summary>
        public static string Column_Taux_TVA_Compte_Comptable_Vente {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Compte_Comptable_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Taux_TVA_Libelle {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Neutralisé.
        /// </summary>
        public static string Column_Taux_TVA_Neutralise {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Neutralise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string Column_Taux_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Taux_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clos.
        /// </summary>
        public static string Column_Ticket_Clos {
            get {
                return ResourceManager.GetString("Column_Ticket_Clos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        public static string Column_Ticket_Date_Creation {
            get {
                return ResourceManager.GetString("Column_Ticket_Date_Creation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de réponse.
        /// </summary>
        public static string Column_Ticket_Date_Reponse {
            get {
                return ResourceManager.GetString("Column_Ticket_Date_Reponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Criticité.
        /// </summary>
        public static string Column_Ticket_MappedInformation_Criticite {
            get {
                return ResourceManager.GetString("Column_Ticket_MappedInformation_Criticite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de ticket.
        /// </summary>
        public static string Column_Ticket_MappedInformation_Type_Ticket {
            get {
                return ResourceManager.GetString("Column_Ticket_MappedInformation_Type_Ticket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur demande.
        /// </summary>
        public static string Column_Ticket_MappedInformation_Utilisateur_Demande {
            get {
                return ResourceManager.GetString("Column_Ticket_MappedInformation_Utilisateur_Demande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisateur réponse.
        /// </summary>
        public static string Column_Ticket_MappedInformation_Utilisateur_Reponse {
            get {
                return ResourceManager.GetString("Column_Ticket_MappedInformation_Utilisateur_Reponse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sujet.
        /// </summary>
        public static string Column_Ticket_Sujet {
            get {
                return ResourceManager.GetString("Column_Ticket_Sujet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloqué.
        /// </summary>
        public static string Column_Transporteur_Bloque {
            get {
                return ResourceManager.GetString("Column_Transporteur_Bloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Column_Transporteur_Code {
            get {
                return ResourceManager.GetString("Column_Transporteur_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire enlèvement.
        /// </summary>
        public static string Column_Transporteur_Commentaire_Enlevement {
            get {
                return ResourceManager.GetString("Column_Transporteur_Commentaire_Enlevement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Column_Transporteur_Commentaire_Transporteur {
            get {
                return ResourceManager.GetString("Column_Transporteur_Commentaire_Transporteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte payeur.
        /// </summary>
        public static string Column_Transporteur_Compte_Payeur {
            get {
                return ResourceManager.GetString("Column_Transporteur_Compte_Payeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de début de fermeture.
        /// </summary>
        public static string Column_Transporteur_Date_Debut_Fermeture {
            get {
                return ResourceManager.GetString("Column_Transporteur_Date_Debut_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de fin de fermeture.
        /// </summary>
        public static string Column_Transporteur_Date_Fin_Fermeture {
            get {
                return ResourceManager.GetString("Column_Transporteur_Date_Fin_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture par mail.
        /// </summary>
        public static string Column_Transporteur_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Transporteur_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture mail.
        /// </summary>
        public static string Column_Transporteur_Is_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Transporteur_Is_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai.
        /// </summary>
        public static string Column_Transporteur_MappedInformation_Delai_Reglement {
            get {
                return ResourceManager.GetString("Column_Transporteur_MappedInformation_Delai_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupes de sécurité.
        /// </summary>
        public static string Column_Transporteur_MappedInformation_Groupes {
            get {
                return ResourceManager.GetString("Column_Transporteur_MappedInformation_Groupes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string Column_Transporteur_MappedInformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Transporteur_MappedInformation_Incoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de reglement.
        /// </summary>
        public static string Column_Transporteur_MappedInformation_Mode_Reglement {
            get {
                return ResourceManager.GetString("Column_Transporteur_MappedInformation_Mode_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur.
        /// </summary>
        public static string Column_Transporteur_MappedInformation_Secteur {
            get {
                return ResourceManager.GetString("Column_Transporteur_MappedInformation_Secteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Courrier.
        /// </summary>
        public static string Column_Type_Adresse_Default_For_Courrier {
            get {
                return ResourceManager.GetString("Column_Type_Adresse_Default_For_Courrier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture.
        /// </summary>
        public static string Column_Type_Adresse_Default_For_Facture {
            get {
                return ResourceManager.GetString("Column_Type_Adresse_Default_For_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison.
        /// </summary>
        public static string Column_Type_Adresse_Default_For_Livraison {
            get {
                return ResourceManager.GetString("Column_Type_Adresse_Default_For_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OT.
        /// </summary>
        public static string Column_Type_Adresse_Default_For_OT {
            get {
                return ResourceManager.GetString("Column_Type_Adresse_Default_For_OT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Adresse_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Adresse_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Budget_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Budget_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Certification_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Certification_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Conditionnement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Conge_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Conge_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Est un CP.
        /// </summary>
        public static string Column_Type_Conge_MappedInformation_Is_CP_RTT {
            get {
                return ResourceManager.GetString("Column_Type_Conge_MappedInformation_Is_CP_RTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libéllé.
        /// </summary>
        public static string Column_Type_Contrat_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Contrat_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tarif.
        /// </summary>
        public static string Column_Type_Cout_Supplementaire_Defaut_Tarif {
            get {
                return ResourceManager.GetString("Column_Type_Cout_Supplementaire_Defaut_Tarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Cout_Supplementaire_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Cout_Supplementaire_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Evenement_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Evenement_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type de facturation.
        /// </summary>
        public static string Column_Type_FAF_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_FAF_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé technique.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_Code {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Casse.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsCasse {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsCasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Correction.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsCorrection {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsCorrection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacement.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsDeplacement {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsDeplacement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Don.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsDon {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsDon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Echantillons.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsEchantillons {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsEchantillons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rangement.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsRangement {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsRangement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transformation.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_IsTransformation {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_IsTransformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Mouvement_Interne_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Mouvement_Interne_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Paiement_Budget_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Paiement_Budget_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coefficient de remplissage.
        /// </summary>
        public static string Column_Type_Palette_Coefficient_Camion {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Coefficient_Camion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur.
        /// </summary>
        public static string Column_Type_Palette_Largeur {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Largeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Palette_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé court.
        /// </summary>
        public static string Column_Type_Palette_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Libelle_Court", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur.
        /// </summary>
        public static string Column_Type_Palette_Longeur {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Longeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poid.
        /// </summary>
        public static string Column_Type_Palette_Poid {
            get {
                return ResourceManager.GetString("Column_Type_Palette_Poid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Plan_Controle_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Plan_Controle_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libéllé.
        /// </summary>
        public static string Column_Type_Remise_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Remise_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Type_Ticket_Libelle {
            get {
                return ResourceManager.GetString("Column_Type_Ticket_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Unite_Vente_Libelle {
            get {
                return ResourceManager.GetString("Column_Unite_Vente_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valideur des congés.
        /// </summary>
        public static string Column_Utilisateur_Conge_Valideur {
            get {
                return ResourceManager.GetString("Column_Utilisateur_Conge_Valideur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login.
        /// </summary>
        public static string Column_Utilisateur_Login {
            get {
                return ResourceManager.GetString("Column_Utilisateur_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépot.
        /// </summary>
        public static string Column_Utilisateur_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Utilisateur_MappedInformation_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode tablette.
        /// </summary>
        public static string Column_Utilisateur_MappedInformation_IsTabletteMode {
            get {
                return ResourceManager.GetString("Column_Utilisateur_MappedInformation_IsTabletteMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string Column_Utilisateur_MappedInformation_Salarie {
            get {
                return ResourceManager.GetString("Column_Utilisateur_MappedInformation_Salarie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Security.
        /// </summary>
        public static string Column_Utilisateur_MappedInformation_Security {
            get {
                return ResourceManager.GetString("Column_Utilisateur_MappedInformation_Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Security group.
        /// </summary>
        public static string Column_Utilisateur_MappedInformation_Security_Group {
            get {
                return ResourceManager.GetString("Column_Utilisateur_MappedInformation_Security_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe.
        /// </summary>
        public static string Column_Utilisateur_Password {
            get {
                return ResourceManager.GetString("Column_Utilisateur_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date début.
        /// </summary>
        public static string Column_Veille_Sanitaire_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_Date_Debut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fin.
        /// </summary>
        public static string Column_Veille_Sanitaire_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_Date_Fin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille article.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Origine {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Origine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-famille.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-conditionnement.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Sous_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Sous_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type conditionnement.
        /// </summary>
        public static string Column_Veille_Sanitaire_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Veille_Sanitaire_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Adresse_Depot {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Adresse_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloqué.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Bloque {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Bloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Blocage du.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Date_Debut_Blocage {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Date_Debut_Blocage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date fab.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Date_Fab {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Date_Fab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à au.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Date_Fin_Blocage {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Date_Fin_Blocage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DDM.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_DLUO {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Lot {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Qte.
        /// </summary>
        public static string Column_Vue_Liste_Lot_Article_Quantite {
            get {
                return ResourceManager.GetString("Column_Vue_Liste_Lot_Article_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Vue_Palette_Code_Article_Numeric {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_Code_Article_Numeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse dépôt.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Adresse_Depot_Picking {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Adresse_Depot_Picking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Article.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N&apos;est pas une marchandise.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Article_IsNotMarchandise {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Article_IsNotMarchandise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande fournisseur.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandes client.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Commandes_Client {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Commandes_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous famille.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gamme.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Gamme {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Gamme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Incoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm est un DDP.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Incoterm_IsDDP {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Incoterm_IsDDP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Marque {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Marque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marque disponible tarif global.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Marque_Disponible_Tarif_Global {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Marque_Disponible_Tarif_Global", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine.
        /// </summary>
        public static string Column_Vue_Palette_MappedInformation_Origine {
            get {
                return ResourceManager.GetString("Column_Vue_Palette_MappedInformation_Origine", resourceCulture);
            }
        }
    }
}
