namespace SelvoFen.Strings.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée, destinée, entre autres, à la consultation de chaînes localisées.
    /// </summary>
    public partial class AppResources {

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hauteur UVC.
        /// </summary>
        public static string Column_Detail_Hauteur_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Hauteur_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Largeur UVC.
        /// </summary>
        public static string Column_Detail_Largeur_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Largeur_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé complémentaire.
        /// </summary>
        public static string Column_Detail_Libelle_Complementaire {
            get {
                return ResourceManager.GetString("Column_Detail_Libelle_Complementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Detail_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Detail_Libelle_Court", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Longueur UVC.
        /// </summary>
        public static string Column_Detail_Longueur_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Longueur_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date mouvement.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_Date_Mouvement {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_Date_Mouvement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date mouvement.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_Date_Mouvement1 {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_Date_Mouvement1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse dépôt entrée.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Adresse_Depot_IN {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Adresse_Depot_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Adresse dépôt sortie.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Adresse_Depot_OUT {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Adresse_Depot_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Depot entrée confirmé.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Depot_IN {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Depot_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Depot sortie.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Depot_OUT {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Depot_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_DLUO {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Lot {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palette entrée confirmé.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Palette_IN {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Palette_IN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palette sortie.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Palette_OUT {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Palette_OUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Salarie_Saisie {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Salarie_Saisie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salarié.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Salarie_Saisie1 {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Salarie_Saisie1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type mouvement interne.
        /// </summary>
        public static string Column_Detail_Mouvement_Interne_MappedInformation_Type_Mouvement_Interne {
            get {
                return ResourceManager.GetString("Column_Detail_Mouvement_Interne_MappedInformation_Type_Mouvement_Interne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PCB Couche.
        /// </summary>
        public static string Column_Detail_PCB_Couche {
            get {
                return ResourceManager.GetString("Column_Detail_PCB_Couche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids net égoutté.
        /// </summary>
        public static string Column_Detail_Poid_Net_Egoutte_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Poid_Net_Egoutte_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids net.
        /// </summary>
        public static string Column_Detail_Poid_Net_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Poid_Net_UVC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix&lt;br/&gt;Base.
        /// </summary>
        public static string Column_Detail_Prix_Base {
            get {
                return ResourceManager.GetString("Column_Detail_Prix_Base", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix unitaire.
        /// </summary>
        public static string Column_Detail_Prix_Unitaire {
            get {
                return ResourceManager.GetString("Column_Detail_Prix_Unitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promo.
        /// </summary>
        public static string Column_Detail_Promo {
            get {
                return ResourceManager.GetString("Column_Detail_Promo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Promo %.
        /// </summary>
        public static string Column_Detail_Promo_Pourcentage {
            get {
                return ResourceManager.GetString("Column_Detail_Promo_Pourcentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;UV.
        /// </summary>
        public static string Column_Detail_Quantite {
            get {
                return ResourceManager.GetString("Column_Detail_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Colis.
        /// </summary>
        public static string Column_Detail_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Detail_Quantite_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Palette.
        /// </summary>
        public static string Column_Detail_Quantite_Palette {
            get {
                return ResourceManager.GetString("Column_Detail_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence organisme certificateur.
        /// </summary>
        public static string Column_Detail_Reference_Organisme_Certificateur {
            get {
                return ResourceManager.GetString("Column_Detail_Reference_Organisme_Certificateur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remise CPV.
        /// </summary>
        public static string Column_Detail_Remise_CPV {
            get {
                return ResourceManager.GetString("Column_Detail_Remise_CPV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remise lissage.
        /// </summary>
        public static string Column_Detail_Remise_Lissage {
            get {
                return ResourceManager.GetString("Column_Detail_Remise_Lissage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remise volume logistique.
        /// </summary>
        public static string Column_Detail_Remise_Volume_Logistique {
            get {
                return ResourceManager.GetString("Column_Detail_Remise_Volume_Logistique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tare UVC.
        /// </summary>
        public static string Column_Detail_Tare_UVC {
            get {
                return ResourceManager.GetString("Column_Detail_Tare_UVC", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant HT.
        /// </summary>
        public static string Column_Detail_Total {
            get {
                return ResourceManager.GetString("Column_Detail_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Column_Detail_TVA_Code {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Code", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte comptable achat.
        /// </summary>
        public static string Column_Detail_TVA_Compte_Comptable_Achat {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Compte_Comptable_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Compte comptable vente.
        /// </summary>
        public static string Column_Detail_TVA_Compte_Comptable_Vente {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Compte_Comptable_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libelle.
        /// </summary>
        public static string Column_Detail_TVA_Libelle {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Libelle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Neutralisée.
        /// </summary>
        public static string Column_Detail_TVA_Neutralise {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Neutralise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Valeur.
        /// </summary>
        public static string Column_Detail_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Detail_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Validé.
        /// </summary>
        public static string Column_Detail_Valide {
            get {
                return ResourceManager.GetString("Column_Detail_Valide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code.
        /// </summary>
        public static string Column_Devise_Code {
            get {
                return ResourceManager.GetString("Column_Devise_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Défaut.
        /// </summary>
        public static string Column_Devise_IsDefault {
            get {
                return ResourceManager.GetString("Column_Devise_IsDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Devise_Libelle {
            get {
                return ResourceManager.GetString("Column_Devise_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sigle.
        /// </summary>
        public static string Column_Devise_Sigle {
            get {
                return ResourceManager.GetString("Column_Devise_Sigle", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix corrigé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Prix_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Prix_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix facturé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Prix_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Prix_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité corrigée.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Quantite_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Quantite_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité facturée.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Quantite_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Quantite_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence client.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Ref_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Ref_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total Corrigé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Total_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Total_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total facturé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_Total_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_Total_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA Libellé.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_TVA_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_TVA_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA Valeur.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.
        /// </summary>
        public static string Column_Edit_Avoir_Client_Tab_UV {
            get {
                return ResourceManager.GetString("Column_Edit_Avoir_Client_Tab_UV", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Famille {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix unitaire.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Prix_Unitaire {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Prix_Unitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;UVC.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Quantite {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Colis.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Quantite_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Palette.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Quantite_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réf. Fournisseur.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Ref_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Ref_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-Catégorie.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Total {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type cond.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.
        /// </summary>
        public static string Column_Edit_BL_Client_Tab_UV {
            get {
                return ResourceManager.GetString("Column_Edit_BL_Client_Tab_UV", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur..
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Contrat {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Famille {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix unitaire.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Prix_Unitaire {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Prix_Unitaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;UVC.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Quantite {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Quantite", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réf. Fournisseur.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Reference_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-Catégorie.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Sous_Categorie", resourceCulture);
            }
        }

        public static string Column_Edit_Detail_Commande_Client_Tab_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Tab_Quantite_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Palette..
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Tab_Quantite_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Tab_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Total {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type cond.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.
        /// </summary>
        public static string Column_Edit_Detail_Commande_Client_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Commande_Client_Unite_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rupture.
        /// </summary>
        public static string Column_Edit_Detail_Rupture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Rupture", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Analyse.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Analyse {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Analyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Archive.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Archive {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Archive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° BL.
        /// </summary>
        public static string Column_Edit_Detail_Tab_BL {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_BL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Catégorie.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison Sociale client.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commande Client.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Commande_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fournisseur..
        /// </summary>
        public static string Column_Edit_Detail_Tab_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Commande_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaire préparation.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Commentaire_Preparation {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Commentaire_Preparation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditionnement.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° commande.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Contenu_Commande {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Contenu_Commande", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° contrat.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Contenu_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Contenu_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° contrat achat.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Contenu_Facture1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Contenu_Facture1", resourceCulture);
            }
        }
        
        ///<summary>
        ///   Recherche une chaîne localisée semblable à Contrat.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Contrat {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Contrat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Livraison.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Detail_Contrat_Achat {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Detail_Contrat_Achat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string Column_Edit_Detail_Tab_DLUO {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° facture.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Facture Client.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Facture_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Facture_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Famille.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Famille {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Famille", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Raison Sociale fournisseur.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé complémentaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Libelle_Complementaire {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Libelle_Complementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Lot {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Numéro contrat.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Numero_Contrat_Vente {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Numero_Contrat_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Origine.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Origine {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Origine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OT.
        /// </summary>
        public static string Column_Edit_Detail_Tab_OT {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_OT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix unitaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Prix {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Prix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix corrigé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Prix_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Prix_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix facturé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Prix_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Prix_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix&lt;br/&gt;Supplémentaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Prix_Supplementaire {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Prix_Supplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prix&lt;br/&gt;supplémentaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Prix_Supplementaire1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Prix_Supplementaire1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;UVC.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;colis.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Colis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité corrigée.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;critiquée.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Cours {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Cours", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité facturée.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité livrée.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Livre {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Livre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;palette.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité restante.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Restante {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Restante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;supplémentaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Supplementaire {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Supplementaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;supplémentaire.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Quantite_Supplementaire1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Quantite_Supplementaire1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence client.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Ref_Client {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Ref_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Référence fournisseur.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Ref_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Ref_Fournisseur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retours agence.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Retour_Marchandise {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Retour_Marchandise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-Catégorie.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Sous_Categorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant HT.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total corrigé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_Corrige {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_Corrige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total facturé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_Facture {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_Facture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total&lt;br/&gt;HT.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_HT {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_HT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total&lt;br/&gt;HT.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_HT1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_HT1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total PN.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_PN {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_PN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total PNE.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_PNE {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_PNE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total&lt;br/&gt;TTC.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_TTC {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_TTC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total&lt;br/&gt;TTC.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_TTC1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_TTC1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total&lt;br/&gt;TVA.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_TVA {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_TVA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Montant TVA.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Total_TVA1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Total_TVA1", resourceCulture);
            }
        }

        public static string Column_Edit_Detail_Tab_Transporteur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Transporteur", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA Libellé.
        /// </summary>
        public static string Column_Edit_Detail_Tab_TVA_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_TVA_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA Libelle.
        /// </summary>
        public static string Column_Edit_Detail_Tab_TVA_Libelle1 {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_TVA_Libelle1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TVA Valeur.
        /// </summary>
        public static string Column_Edit_Detail_Tab_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_TVA_Valeur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type cond.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Type_Conditionnement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Type palette.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Type_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.
        /// </summary>
        public static string Column_Edit_Detail_Tab_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_Unite_Vente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UV.
        /// </summary>
        public static string Column_Edit_Detail_Tab_UV {
            get {
                return ResourceManager.GetString("Column_Edit_Detail_Tab_UV", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Code article.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Code_Article {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Code_Article", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à DLUO.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_DLUO {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_DLUO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Libellé.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Libelle {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Libelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lot.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Lot {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Lot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Poids&lt;br/&gt;Net.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Poid_Net {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Poid_Net", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;UVC.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Quantite {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Quantite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quantité&lt;br/&gt;Colis.
        /// </summary>
        public static string Column_Edit_Expedition_Fournisseur_Tab_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Edit_Expedition_Fournisseur_Tab_Quantite_Colis", resourceCulture);
            }
        }
    }
}
