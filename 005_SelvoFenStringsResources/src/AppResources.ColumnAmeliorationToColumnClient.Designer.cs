namespace SelvoFen.Strings.Resources {
    public partial class AppResources {
        
        public static string Column_Amelioration_Continue_MappedInformation_Salarie_Auteur {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_MappedInformation_Salarie_Auteur", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Origine {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Origine", resourceCulture);
            }
        }
        
        public static string Column_Amelioration_Continue_Problematique {
            get {
                return ResourceManager.GetString("Column_Amelioration_Continue_Problematique", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Commentaire {
            get {
                return ResourceManager.GetString("Column_Analyse_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Contenu {
            get {
                return ResourceManager.GetString("Column_Analyse_Contenu", resourceCulture);
            }
        }
        
        public static string Column_Analyse_DLUO {
            get {
                return ResourceManager.GetString("Column_Analyse_DLUO", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Analyse_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Libelle {
            get {
                return ResourceManager.GetString("Column_Analyse_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Analyse_Libelle_Court", resourceCulture);
            }
        }
        
        public static string Column_Analyse_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Analyse_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Poid_Net_UVC {
            get {
                return ResourceManager.GetString("Column_Analyse_Poid_Net_UVC", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Prix {
            get {
                return ResourceManager.GetString("Column_Analyse_Prix", resourceCulture);
            }
        }
        
        public static string Column_Analyse_Quantite_UVC {
            get {
                return ResourceManager.GetString("Column_Analyse_Quantite_UVC", resourceCulture);
            }
        }
        
        public static string Column_Article_Alerte_Stock {
            get {
                return ResourceManager.GetString("Column_Article_Alerte_Stock", resourceCulture);
            }
        }
        
        public static string Column_Article_MappedInformation_Secteur_Tarif {
            get {
                return ResourceManager.GetString("Column_Article_MappedInformation_Secteur_Tarif", resourceCulture);
            }
        }
        
        public static string Column_Article_MappedInformation_Sous_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Article_MappedInformation_Sous_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Article_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Article_MappedInformation_Taux_TVA", resourceCulture);
            }
        }
        
        public static string Column_Article_MappedInformation_Taux_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Article_MappedInformation_Taux_TVA_Valeur", resourceCulture);
            }
        }
        
        public static string Column_Article_MappedInformation_Type_Transport {
            get {
                return ResourceManager.GetString("Column_Article_MappedInformation_Type_Transport", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Alerte_Stock {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Alerte_Stock", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Code_Article {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Code_Article", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Code_Article_Numeric {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Code_Article_Numeric", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Code_EAN13 {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Code_EAN13", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_EAN {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_EAN", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Libelle_Court", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_MappedInformation_Secteur_Tarif {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_MappedInformation_Secteur_Tarif", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_MappedInformation_Taux_TVA", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_MappedInformation_Type_Transport {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_MappedInformation_Type_Transport", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Poid_Net_UVC {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Poid_Net_UVC", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Sensible {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Sensible", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Surveillance {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Surveillance", resourceCulture);
            }
        }
        
        public static string Column_Article_Non_Marchandise_Valide {
            get {
                return ResourceManager.GetString("Column_Article_Non_Marchandise_Valide", resourceCulture);
            }
        }
        
        public static string Column_Article_Sensible {
            get {
                return ResourceManager.GetString("Column_Article_Sensible", resourceCulture);
            }
        }
        
        public static string Column_Article_Surveillance {
            get {
                return ResourceManager.GetString("Column_Article_Surveillance", resourceCulture);
            }
        }
        
        public static string Column_Article_Valide {
            get {
                return ResourceManager.GetString("Column_Article_Valide", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Accepte {
            get {
                return ResourceManager.GetString("Column_Avoir_Accepte", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Accepte_String {
            get {
                return ResourceManager.GetString("Column_Avoir_Accepte_String", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Client_Client {
            get {
                return ResourceManager.GetString("Column_Avoir_Client_Client", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Client_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Avoir_Client_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Client_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Avoir_Client_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Commentaire {
            get {
                return ResourceManager.GetString("Column_Avoir_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Commentaire_Accepte {
            get {
                return ResourceManager.GetString("Column_Avoir_Commentaire_Accepte", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Criticite_String {
            get {
                return ResourceManager.GetString("Column_Avoir_Criticite_String", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Date_Avoir {
            get {
                return ResourceManager.GetString("Column_Avoir_Date_Avoir", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Date_Paiement {
            get {
                return ResourceManager.GetString("Column_Avoir_Date_Paiement", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Envoye {
            get {
                return ResourceManager.GetString("Column_Avoir_Envoye", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Fournisseur_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Avoir_Fournisseur_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Fournisseur_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Avoir_Fournisseur_MappedInformation_Contrat", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Avoir_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Fournisseur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Avoir_Fournisseur_Numero_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Fournisseur_Valeur_Euro_Devise {
            get {
                return ResourceManager.GetString("Column_Avoir_Fournisseur_Valeur_Euro_Devise", resourceCulture);
            }
        }
        
        public static string Column_Avoir_MappedInformation_Categorie_Avoir {
            get {
                return ResourceManager.GetString("Column_Avoir_MappedInformation_Categorie_Avoir", resourceCulture);
            }
        }
        
        public static string Column_Avoir_MappedInformation_Categorie_Propriete {
            get {
                return ResourceManager.GetString("Column_Avoir_MappedInformation_Categorie_Propriete", resourceCulture);
            }
        }
        
        public static string Column_Avoir_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Avoir_MappedInformation_Devise", resourceCulture);
            }
        }
        
        public static string Column_Avoir_MappedInformation_Salarie_Saisie {
            get {
                return ResourceManager.GetString("Column_Avoir_MappedInformation_Salarie_Saisie", resourceCulture);
            }
        }
        
        public static string Column_Avoir_MappedInformation_Sous_Categorie_Avoir {
            get {
                return ResourceManager.GetString("Column_Avoir_MappedInformation_Sous_Categorie_Avoir", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Numero {
            get {
                return ResourceManager.GetString("Column_Avoir_Numero", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Paye {
            get {
                return ResourceManager.GetString("Column_Avoir_Paye", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Paye_String {
            get {
                return ResourceManager.GetString("Column_Avoir_Paye_String", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Sans_Indemnite {
            get {
                return ResourceManager.GetString("Column_Avoir_Sans_Indemnite", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Total {
            get {
                return ResourceManager.GetString("Column_Avoir_Total", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Total_Poid_Brut {
            get {
                return ResourceManager.GetString("Column_Avoir_Total_Poid_Brut", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Total_Poid_Net {
            get {
                return ResourceManager.GetString("Column_Avoir_Total_Poid_Net", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Total_TTC {
            get {
                return ResourceManager.GetString("Column_Avoir_Total_TTC", resourceCulture);
            }
        }
        
        public static string Column_Avoir_Total_TVA {
            get {
                return ResourceManager.GetString("Column_Avoir_Total_TVA", resourceCulture);
            }
        }
        
        public static string Column_Background_Color {
            get {
                return ResourceManager.GetString("Column_Background_Color", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Bio {
            get {
                return ResourceManager.GetString("Column_Base_Article_Bio", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_Article {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_Article", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_Article_Numeric {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_Article_Numeric", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_Article_Temp {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_Article_Temp", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_EAN13 {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_EAN13", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_EAN14_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_EAN14_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Code_EAN14_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Code_EAN14_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Commentaire {
            get {
                return ResourceManager.GetString("Column_Base_Article_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Compte_Comptable_Achat {
            get {
                return ResourceManager.GetString("Column_Base_Article_Compte_Comptable_Achat", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Compte_Comptable_Vente {
            get {
                return ResourceManager.GetString("Column_Base_Article_Compte_Comptable_Vente", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_DLUO {
            get {
                return ResourceManager.GetString("Column_Base_Article_DLUO", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_DLUO_Date_Courte {
            get {
                return ResourceManager.GetString("Column_Base_Article_DLUO_Date_Courte", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_DLUO_Mini_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Base_Article_DLUO_Mini_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Droit_Douane {
            get {
                return ResourceManager.GetString("Column_Base_Article_Droit_Douane", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Gestion_Litre {
            get {
                return ResourceManager.GetString("Column_Base_Article_Gestion_Litre", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Hauteur_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Hauteur_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Hauteur_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Hauteur_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Hauteur_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Hauteur_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Largeur_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Largeur_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Largeur_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Largeur_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Largeur_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Largeur_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Base_Article_Libelle_Court", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Libelle_Facture {
            get {
                return ResourceManager.GetString("Column_Base_Article_Libelle_Facture", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Libelle_Long {
            get {
                return ResourceManager.GetString("Column_Base_Article_Libelle_Long", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Livraison_Container {
            get {
                return ResourceManager.GetString("Column_Base_Article_Livraison_Container", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Longueur_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Longueur_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Longueur_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Longueur_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Longueur_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Longueur_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedIformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedIformation_Incoterm", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Categorie {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Famille", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Gamme {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Gamme", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Marque {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Marque", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Origine {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Origine", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Particularite_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Particularite_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Sous_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Sous_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Sous_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Sous_Sous_Categorie", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Taux_TVA_Code {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Taux_TVA_Code", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Taux_TVA_Valeur {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Taux_TVA_Valeur", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Type_Certification {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Type_Certification", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Type_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MappedInformation_Unite_Vente {
            get {
                return ResourceManager.GetString("Column_Base_Article_MappedInformation_Unite_Vente", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Marge {
            get {
                return ResourceManager.GetString("Column_Base_Article_Marge", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_MSC {
            get {
                return ResourceManager.GetString("Column_Base_Article_MSC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Nb_Litre_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Nb_Litre_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Nomenclature_CEE {
            get {
                return ResourceManager.GetString("Column_Base_Article_Nomenclature_CEE", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Numero_Agrement {
            get {
                return ResourceManager.GetString("Column_Base_Article_Numero_Agrement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_Couche {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_Couche", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_Couche_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_Couche_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_Palette_Supplement {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_Palette_Supplement", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_PCB_UVC_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_PCB_UVC_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Brut_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Brut_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Brut_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Brut_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Brut_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Brut_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_Egoutte_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_Egoutte_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_Egoutte_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_Egoutte_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_Egoutte_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_Egoutte_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Poid_Net_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Poid_Net_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Prix_Achat {
            get {
                return ResourceManager.GetString("Column_Base_Article_Prix_Achat", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Reference_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Base_Article_Reference_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Reference_Organisme_Certificateur {
            get {
                return ResourceManager.GetString("Column_Base_Article_Reference_Organisme_Certificateur", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Tare_Colis {
            get {
                return ResourceManager.GetString("Column_Base_Article_Tare_Colis", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Tare_Palette {
            get {
                return ResourceManager.GetString("Column_Base_Article_Tare_Palette", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Tare_UVC {
            get {
                return ResourceManager.GetString("Column_Base_Article_Tare_UVC", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Base_Article_Taux_TVA", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_UVC_Palette_Camion {
            get {
                return ResourceManager.GetString("Column_Base_Article_UVC_Palette_Camion", resourceCulture);
            }
        }
        
        public static string Column_Base_Article_UVC_Palette_Camion_Appro {
            get {
                return ResourceManager.GetString("Column_Base_Article_UVC_Palette_Camion_Appro", resourceCulture);
            }
        }
        
        public static string Column_Budget_Commentaire {
            get {
                return ResourceManager.GetString("Column_Budget_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Budget_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Budget_Date_Debut", resourceCulture);
            }
        }
        
        public static string Column_Budget_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Budget_Date_Fin", resourceCulture);
            }
        }
        
        public static string Column_Budget_Libelle {
            get {
                return ResourceManager.GetString("Column_Budget_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Budget_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Budget_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Budget_MappedInformation_Super_Budget {
            get {
                return ResourceManager.GetString("Column_Budget_MappedInformation_Super_Budget", resourceCulture);
            }
        }
        
        public static string Column_Budget_MappedInformation_Type_Budget {
            get {
                return ResourceManager.GetString("Column_Budget_MappedInformation_Type_Budget", resourceCulture);
            }
        }
        
        public static string Column_Budget_MappedInformation_Type_Paiement_Budget {
            get {
                return ResourceManager.GetString("Column_Budget_MappedInformation_Type_Paiement_Budget", resourceCulture);
            }
        }
        
        public static string Column_Budget_MappedInformation_Type_Remise {
            get {
                return ResourceManager.GetString("Column_Budget_MappedInformation_Type_Remise", resourceCulture);
            }
        }
        
        public static string Column_Budget_Montant_Previsionnel {
            get {
                return ResourceManager.GetString("Column_Budget_Montant_Previsionnel", resourceCulture);
            }
        }
        
        public static string Column_Budget_Valeur_Remise {
            get {
                return ResourceManager.GetString("Column_Budget_Valeur_Remise", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Commentaire {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Date_Demande {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Date_Demande", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Date_Dernier_Envoi {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Date_Dernier_Envoi", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Effectue {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Effectue", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Envoye {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Envoye", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Article", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Date_Livraison {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Date_Livraison", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_MappedInformation_Lot {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_MappedInformation_Lot", resourceCulture);
            }
        }
        
        public static string Column_Bulletin_Analyse_Numero {
            get {
                return ResourceManager.GetString("Column_Bulletin_Analyse_Numero", resourceCulture);
            }
        }
        
        public static string Column_Categorie_Amelioration_Continue_Libelle {
            get {
                return ResourceManager.GetString("Column_Categorie_Amelioration_Continue_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Categorie_Avoir_Libelle {
            get {
                return ResourceManager.GetString("Column_Categorie_Avoir_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Categorie_Libelle {
            get {
                return ResourceManager.GetString("Column_Categorie_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Categorie_MappedInformation_Famille {
            get {
                return ResourceManager.GetString("Column_Categorie_MappedInformation_Famille", resourceCulture);
            }
        }
        
        public static string Column_Categorie_Propriete_Libelle {
            get {
                return ResourceManager.GetString("Column_Categorie_Propriete_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Client_Assurance_Credit {
            get {
                return ResourceManager.GetString("Column_Client_Assurance_Credit", resourceCulture);
            }
        }
        
        public static string Column_Client_Bloque {
            get {
                return ResourceManager.GetString("Column_Client_Bloque", resourceCulture);
            }
        }
    }
}
