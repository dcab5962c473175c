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
        ///   Recherche une chaîne localisée semblable à Qte Palette.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Quantite_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unite.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_UV {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_UV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Famille {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Prix {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Prix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Quantite {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence Fournisseur.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Reference_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous Catégorie.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Brut Préparé.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_TOTAL {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tva Libellé.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_TVA_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_TVA_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tva Valeur.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité Vente.
        /// </summary>
        public static string Column_Edit_Facture_Fournisseur_Transport_Tab_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Edit_Facture_Fournisseur_Transport_Tab_Unite_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement (Adresse-Ville).
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Adresse_Chargement {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Adresse_Chargement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison (Adresse-Ville).
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Adresse_Livraison {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Adresse_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transitaire (Adresse-Ville).
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Adresse_Transitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Adresse_Transitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Commande Client.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Commande_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° Commande Fournisseur.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Commentaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Commentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire de Chargement.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Commentaire_Chargement {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Commentaire_Chargement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire de Retard.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Commentaire_Retard {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Commentaire_Retard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Arrivée chez Transistaire.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Date_Arrivee_Transitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Date_Arrivee_Transitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de Chargement.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Date_Chargement {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Date_Chargement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de Départ de Transistaire.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Date_Depart_Transitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Date_Depart_Transitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de Livraison.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Date_Livraison {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Date_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement (Dépôt-Ville).
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Depot_Chargement {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Depot_Chargement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison (Dépôt-Ville).
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Depot_Livraison {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Depot_Livraison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant Transitaire.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Montant_Transitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Montant_Transitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nbre Palette.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Nb_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Nb_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nbre Palette Calcul Transport.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Nb_Palette_Calcul_Transport {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Nb_Palette_Calcul_Transport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Poid {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Poid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence à Rappeler.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Reference_A_Rappeler {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Reference_A_Rappeler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transitaire.
        /// </summary>
        public static string Column_Edit_Ordre_Transport_Contenu_Transitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Ordre_Transport_Contenu_Transitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Article.
        /// </summary>
        public static string Column_Edit_Retour_Client_Tab_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Retour_Client_Tab_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_Retour_Client_Tab_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Retour_Client_Tab_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité Livrée.
        /// </summary>
        public static string Column_Edit_Retour_Client_Tab_Quantite_Livree {
            get {
                return ResourceManager.GetString("Column_Edit_Retour_Client_Tab_Quantite_Livree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité en Retour.
        /// </summary>
        public static string Column_Edit_Retour_Client_Tab_Quantite_Retour {
            get {
                return ResourceManager.GetString("Column_Edit_Retour_Client_Tab_Quantite_Retour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Saisie.
        /// </summary>
        public static string Column_EntityWithCreationInformations_Date_Saisie {
            get {
                return ResourceManager.GetString("Column_EntityWithCreationInformations_Date_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NAF.
        /// </summary>
        public static string Column_Entreprise_Code_NAF {
            get {
                return ResourceManager.GetString("Column_Entreprise_Code_NAF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code NIC.
        /// </summary>
        public static string Column_Entreprise_Code_NIC {
            get {
                return ResourceManager.GetString("Column_Entreprise_Code_NIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse courriel.
        /// </summary>
        public static string Column_Entreprise_Email {
            get {
                return ResourceManager.GetString("Column_Entreprise_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escompte.
        /// </summary>
        public static string Column_Entreprise_Escompte {
            get {
                return ResourceManager.GetString("Column_Entreprise_Escompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse courriel de facture.
        /// </summary>
        public static string Column_Entreprise_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Entreprise_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fax.
        /// </summary>
        public static string Column_Entreprise_Fax {
            get {
                return ResourceManager.GetString("Column_Entreprise_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° TVA intracommunautaire.
        /// </summary>
        public static string Column_Entreprise_ID_Europeen {
            get {
                return ResourceManager.GetString("Column_Entreprise_ID_Europeen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer les factures par courriel.
        /// </summary>
        public static string Column_Entreprise_Is_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Entreprise_Is_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à État.
        /// </summary>
        public static string Column_Entreprise_MappedInformation_Etat_Entreprise {
            get {
                return ResourceManager.GetString("Column_Entreprise_MappedInformation_Etat_Entreprise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        public static string Column_Entreprise_MappedInformation_Groupes {
            get {
                return ResourceManager.GetString("Column_Entreprise_MappedInformation_Groupes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut juridique.
        /// </summary>
        public static string Column_Entreprise_MappedInformation_Statut {
            get {
                return ResourceManager.GetString("Column_Entreprise_MappedInformation_Statut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taux TVA.
        /// </summary>
        public static string Column_Entreprise_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Entreprise_MappedInformation_Taux_TVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison Sociale.
        /// </summary>
        public static string Column_Entreprise_Raison_Sociale {
            get {
                return ResourceManager.GetString("Column_Entreprise_Raison_Sociale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Siren.
        /// </summary>
        public static string Column_Entreprise_SIREN {
            get {
                return ResourceManager.GetString("Column_Entreprise_SIREN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Site Internet.
        /// </summary>
        public static string Column_Entreprise_Site_Internet {
            get {
                return ResourceManager.GetString("Column_Entreprise_Site_Internet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléphone.
        /// </summary>
        public static string Column_Entreprise_Telephone {
            get {
                return ResourceManager.GetString("Column_Entreprise_Telephone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Etat_Entreprise_Libelle {
            get {
                return ResourceManager.GetString("Column_Etat_Entreprise_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code Article.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Code_Article {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé Long.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Libelle_Long {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Libelle_Long", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nbre de Palette.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Nbre_Palette {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Nbre_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Quantite {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité Disponible.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Quantite_Disponible {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Quantite_Disponible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence Fournisseur.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Reference_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unité Vente.
        /// </summary>
        public static string Column_Etat_Stock_Produit_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Etat_Stock_Produit_Unite_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;arrivée.
        /// </summary>
        public static string Column_Expedition_Fournisseur_Date_Arrivee {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_Date_Arrivee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de départ.
        /// </summary>
        public static string Column_Expedition_Fournisseur_Date_Depart {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_Date_Depart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Direct.
        /// </summary>
        public static string Column_Expedition_Fournisseur_Direct {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_Direct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande Fournisseur.
        /// </summary>
        public static string Column_Expedition_Fournisseur_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Expedition_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro d&apos;expédition.
        /// </summary>
        public static string Column_Expedition_Fournisseur_Numero {
            get {
                return ResourceManager.GetString("Column_Expedition_Fournisseur_Numero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Expediton_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Expediton_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exporté Sage.
        /// </summary>
        public static string Column_Exporte_Sage {
            get {
                return ResourceManager.GetString("Column_Exporte_Sage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Edition.
        /// </summary>
        public static string Column_Facture_Client_Date_Edition {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Date_Edition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edite.
        /// </summary>
        public static string Column_Facture_Client_Edite {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Edite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyé.
        /// </summary>
        public static string Column_Facture_Client_Envoye {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Envoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Column_Facture_Client_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Facture_Client_MappedInformation_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande Client.
        /// </summary>
        public static string Column_Facture_Client_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Facture_Client_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro commande client.
        /// </summary>
        public static string Column_Facture_Client_MappedInformation_Commande_Client_Numero_Client {
            get {
                return ResourceManager.GetString("Column_Facture_Client_MappedInformation_Commande_Client_Numero_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte payeur.
        /// </summary>
        public static string Column_Facture_Client_MappedInformation_Compte_Payeur {
            get {
                return ResourceManager.GetString("Column_Facture_Client_MappedInformation_Compte_Payeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Facture_Client_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Facture_Client_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Edition.
        /// </summary>
        public static string Column_Facture_Client_Proforma_Date_Edition {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_Date_Edition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edite.
        /// </summary>
        public static string Column_Facture_Client_Proforma_Edite {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_Edite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyé.
        /// </summary>
        public static string Column_Facture_Client_Proforma_Envoye {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_Envoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Client.
        /// </summary>
        public static string Column_Facture_Client_Proforma_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_MappedInformation_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande Client.
        /// </summary>
        public static string Column_Facture_Client_Proforma_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Facture_Client_Proforma_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Facture_Client_Proforma_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Échéance.
        /// </summary>
        public static string Column_Facture_Date_Echeance {
            get {
                return ResourceManager.GetString("Column_Facture_Date_Echeance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Edition.
        /// </summary>
        public static string Column_Facture_Date_Edition {
            get {
                return ResourceManager.GetString("Column_Facture_Date_Edition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Facture.
        /// </summary>
        public static string Column_Facture_Date_Facture {
            get {
                return ResourceManager.GetString("Column_Facture_Date_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date du Paiement.
        /// </summary>
        public static string Column_Facture_Date_Paiement {
            get {
                return ResourceManager.GetString("Column_Facture_Date_Paiement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edité.
        /// </summary>
        public static string Column_Facture_Edite {
            get {
                return ResourceManager.GetString("Column_Facture_Edite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyé.
        /// </summary>
        public static string Column_Facture_Envoye {
            get {
                return ResourceManager.GetString("Column_Facture_Envoye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Financier.
        /// </summary>
        public static string Column_Facture_Financier {
            get {
                return ResourceManager.GetString("Column_Facture_Financier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escompte.
        /// </summary>
        public static string Column_Facture_Fournisseur_Escompte {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Escompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande Fournisseur.
        /// </summary>
        public static string Column_Facture_Fournisseur_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Facture_Fournisseur_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Facture_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro Fournisseur.
        /// </summary>
        public static string Column_Facture_Fournisseur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Numero_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro Interne.
        /// </summary>
        public static string Column_Facture_Fournisseur_Numero_Interne {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Numero_Interne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Escompte.
        /// </summary>
        public static string Column_Facture_Fournisseur_Transport_Escompte {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Transport_Escompte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur.
        /// </summary>
        public static string Column_Facture_Fournisseur_Transport_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Transport_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro Fournisseur.
        /// </summary>
        public static string Column_Facture_Fournisseur_Transport_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Transport_Numero_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Euro Devise.
        /// </summary>
        public static string Column_Facture_Fournisseur_Transport_Valeur_Euro_Devise {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Transport_Valeur_Euro_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Euro Devise.
        /// </summary>
        public static string Column_Facture_Fournisseur_Valeur_Euro_Devise {
            get {
                return ResourceManager.GetString("Column_Facture_Fournisseur_Valeur_Euro_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Indexation Gasoil.
        /// </summary>
        public static string Column_Facture_Indexation_Gasoil {
            get {
                return ResourceManager.GetString("Column_Facture_Indexation_Gasoil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Budget.
        /// </summary>
        public static string Column_Facture_MappedInformation_Budget {
            get {
                return ResourceManager.GetString("Column_Facture_MappedInformation_Budget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Facture_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Facture_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string Column_Facture_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Facture_MappedInformation_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié Saisie.
        /// </summary>
        public static string Column_Facture_MappedInformation_Salarie_Saisie {
            get {
                return ResourceManager.GetString("Column_Facture_MappedInformation_Salarie_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro Facture.
        /// </summary>
        public static string Column_Facture_Numero {
            get {
                return ResourceManager.GetString("Column_Facture_Numero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Payé.
        /// </summary>
        public static string Column_Facture_Paye {
            get {
                return ResourceManager.GetString("Column_Facture_Paye", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Proforma.
        /// </summary>
        public static string Column_Facture_Proforma {
            get {
                return ResourceManager.GetString("Column_Facture_Proforma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût Produits HT.
        /// </summary>
        public static string Column_Facture_Total {
            get {
                return ResourceManager.GetString("Column_Facture_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total Poids Brut.
        /// </summary>
        public static string Column_Facture_Total_Poid_Brut {
            get {
                return ResourceManager.GetString("Column_Facture_Total_Poid_Brut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total Poids Net.
        /// </summary>
        public static string Column_Facture_Total_Poid_Net {
            get {
                return ResourceManager.GetString("Column_Facture_Total_Poid_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût Produits TTC.
        /// </summary>
        public static string Column_Facture_Total_TTC {
            get {
                return ResourceManager.GetString("Column_Facture_Total_TTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coût Produits TVA.
        /// </summary>
        public static string Column_Facture_Total_TVA {
            get {
                return ResourceManager.GetString("Column_Facture_Total_TVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Famille_Libelle {
            get {
                return ResourceManager.GetString("Column_Famille_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé Court.
        /// </summary>
        public static string Column_Famille_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Famille_Libelle_Court", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        public static string Column_Fichier_Contenu {
            get {
                return ResourceManager.GetString("Column_Fichier_Contenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date d&apos;Ajout.
        /// </summary>
        public static string Column_Fichier_Date_Ajout_Fichier {
            get {
                return ResourceManager.GetString("Column_Fichier_Date_Ajout_Fichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur Taux TVA.
        /// </summary>
        public static string Column_Fichier_MappedInformation_Taux_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Fichier_MappedInformation_Taux_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type MIME.
        /// </summary>
        public static string Column_Fichier_MIME_Type {
            get {
                return ResourceManager.GetString("Column_Fichier_MIME_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string Column_Fichier_Nom_Fichier {
            get {
                return ResourceManager.GetString("Column_Fichier_Nom_Fichier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Fonction_Libelle {
            get {
                return ResourceManager.GetString("Column_Fonction_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bloqué.
        /// </summary>
        public static string Column_Fournisseur_Bloque {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Bloque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Column_Fournisseur_Code {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire.
        /// </summary>
        public static string Column_Fournisseur_Commentaire {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Commentaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire Enlèvement.
        /// </summary>
        public static string Column_Fournisseur_Commentaire_Enlevement {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Commentaire_Enlevement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte payeur.
        /// </summary>
        public static string Column_Fournisseur_Compte_Payeur {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Compte_Payeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Début Fermeture.
        /// </summary>
        public static string Column_Fournisseur_Date_Debut_Fermeture {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Date_Debut_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date Fin Fermeture.
        /// </summary>
        public static string Column_Fournisseur_Date_Fin_Fermeture {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Date_Fin_Fermeture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse courriel de facture.
        /// </summary>
        public static string Column_Fournisseur_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Envoyer les factures par courriel.
        /// </summary>
        public static string Column_Fournisseur_Is_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Fournisseur_Is_Facture_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Délai règlement.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Delai_Reglement {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Delai_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Devise.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Devise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Groupe.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Groupes {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Groupes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Incoterm.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Incoterm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode règlement.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Mode_Reglement {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Mode_Reglement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pays.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_PaysFournisseur {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_PaysFournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secteur.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Secteur {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Secteur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA.
        /// </summary>
        public static string Column_Fournisseur_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Fournisseur_MappedInformation_Taux_TVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Gamme_Libelle {
            get {
                return ResourceManager.GetString("Column_Gamme_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ordre Tarif.
        /// </summary>
        public static string Column_Gamme_Order_Tarif {
            get {
                return ResourceManager.GetString("Column_Gamme_Order_Tarif", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Allée.
        /// </summary>
        public static string Column_Hauteur_MappedInformation_Allee {
            get {
                return ResourceManager.GetString("Column_Hauteur_MappedInformation_Allee", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Column_Hauteur_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Hauteur_MappedInformation_Depot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rayon.
        /// </summary>
        public static string Column_Hauteur_MappedInformation_Rayon {
            get {
                return ResourceManager.GetString("Column_Hauteur_MappedInformation_Rayon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salle.
        /// </summary>
        public static string Column_Hauteur_MappedInformation_Salle {
            get {
                return ResourceManager.GetString("Column_Hauteur_MappedInformation_Salle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro.
        /// </summary>
        public static string Column_Hauteur_Numero {
            get {
                return ResourceManager.GetString("Column_Hauteur_Numero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant.
        /// </summary>
        public static string Column_Identifiant {
            get {
                return ResourceManager.GetString("Column_Identifiant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurance.
        /// </summary>
        public static string Column_Incoterm_Assurance {
            get {
                return ResourceManager.GetString("Column_Incoterm_Assurance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Droit de Douane.
        /// </summary>
        public static string Column_Incoterm_Droit_Douane {
            get {
                return ResourceManager.GetString("Column_Incoterm_Droit_Douane", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fret Maritime.
        /// </summary>
        public static string Column_Incoterm_Fret_Maritime {
            get {
                return ResourceManager.GetString("Column_Incoterm_Fret_Maritime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Incoterm_Libelle {
            get {
                return ResourceManager.GetString("Column_Incoterm_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Transport.
        /// </summary>
        public static string Column_Incoterm_Transport {
            get {
                return ResourceManager.GetString("Column_Incoterm_Transport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Banque.
        /// </summary>
        public static string Column_Informations_Bancaire_Entreprise_Banque {
            get {
                return ResourceManager.GetString("Column_Informations_Bancaire_Entreprise_Banque", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clé.
        /// </summary>
        public static string Column_Informations_Bancaire_Entreprise_Cle {
            get {
                return ResourceManager.GetString("Column_Informations_Bancaire_Entreprise_Cle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Guichet.
        /// </summary>
        public static string Column_Informations_Bancaire_Entreprise_Guichet {
            get {
                return ResourceManager.GetString("Column_Informations_Bancaire_Entreprise_Guichet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Informations_Bancaire_Entreprise_Libelle {
            get {
                return ResourceManager.GetString("Column_Informations_Bancaire_Entreprise_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro de Compte.
        /// </summary>
        public static string Column_Informations_Bancaire_Entreprise_Numero_Compte {
            get {
                return ResourceManager.GetString("Column_Informations_Bancaire_Entreprise_Numero_Compte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dépôt.
        /// </summary>
        public static string Column_Inventaire_Contenu_MappedInformation_Adresse_Depot {
            get {
                return ResourceManager.GetString("Column_Inventaire_Contenu_MappedInformation_Adresse_Depot", resourceCulture);
            }
        }
    }
}
