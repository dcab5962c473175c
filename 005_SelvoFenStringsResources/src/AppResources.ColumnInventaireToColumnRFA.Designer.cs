namespace SelvoFen.Strings.Resources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    public partial class AppResources {
        
        public static string Column_Inventaire_Contenu_MappedInformation_Inventaire {
            get {
                return ResourceManager.GetString("Column_Inventaire_Contenu_MappedInformation_Inventaire", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_Contenu_MappedInformation_Palette {
            get {
                return ResourceManager.GetString("Column_Inventaire_Contenu_MappedInformation_Palette", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_Contenu_Quantite {
            get {
                return ResourceManager.GetString("Column_Inventaire_Contenu_Quantite", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_Date_Inventaire {
            get {
                return ResourceManager.GetString("Column_Inventaire_Date_Inventaire", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_Libelle {
            get {
                return ResourceManager.GetString("Column_Inventaire_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Inventaire_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Inventaire_MappedInformation_Etat {
            get {
                return ResourceManager.GetString("Column_Inventaire_MappedInformation_Etat", resourceCulture);
            }
        }
        
        public static string Column_IsSelected {
            get {
                return ResourceManager.GetString("Column_IsSelected", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Bloque {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Bloque", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Code {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Code", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Commentaire_Enlevement {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Commentaire_Enlevement", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Date_Debut_Fermeture {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Date_Debut_Fermeture", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Date_Fin_Fermeture {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Date_Fin_Fermeture", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Facture_Mail", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_Is_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Laboratoire_Is_Facture_Mail", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_MappedInformation_Groupes {
            get {
                return ResourceManager.GetString("Column_Laboratoire_MappedInformation_Groupes", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_MappedInformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Laboratoire_MappedInformation_Incoterm", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_MappedInformation_Secteur {
            get {
                return ResourceManager.GetString("Column_Laboratoire_MappedInformation_Secteur", resourceCulture);
            }
        }
        
        public static string Column_Laboratoire_MappedInformation_Secteur1 {
            get {
                return ResourceManager.GetString("Column_Laboratoire_MappedInformation_Secteur1", resourceCulture);
            }
        }
        
        public static string Column_Lot_Article {
            get {
                return ResourceManager.GetString("Column_Lot_Article", resourceCulture);
            }
        }
        
        public static string Column_Lot_Bloque {
            get {
                return ResourceManager.GetString("Column_Lot_Bloque", resourceCulture);
            }
        }
        
        public static string Column_Lot_Date_Debut_Blocage {
            get {
                return ResourceManager.GetString("Column_Lot_Date_Debut_Blocage", resourceCulture);
            }
        }
        
        public static string Column_Lot_Date_DLUO {
            get {
                return ResourceManager.GetString("Column_Lot_Date_DLUO", resourceCulture);
            }
        }
        
        public static string Column_Lot_Date_Fabrication {
            get {
                return ResourceManager.GetString("Column_Lot_Date_Fabrication", resourceCulture);
            }
        }
        
        public static string Column_Lot_Date_Fin_Blocage {
            get {
                return ResourceManager.GetString("Column_Lot_Date_Fin_Blocage", resourceCulture);
            }
        }
        
        public static string Column_Lot_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Lot_MappedInformation_Article", resourceCulture);
            }
        }
        
        public static string Column_Lot_MappedInformation_Bloque {
            get {
                return ResourceManager.GetString("Column_Lot_MappedInformation_Bloque", resourceCulture);
            }
        }
        
        public static string Column_Lot_MappedInformation_Code_Article_Numeric {
            get {
                return ResourceManager.GetString("Column_Lot_MappedInformation_Code_Article_Numeric", resourceCulture);
            }
        }
        
        public static string Column_Lot_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Lot_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Lot_Numero {
            get {
                return ResourceManager.GetString("Column_Lot_Numero", resourceCulture);
            }
        }
        
        public static string Column_Lot_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Lot_Numero_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Lot_Quantite {
            get {
                return ResourceManager.GetString("Column_Lot_Quantite", resourceCulture);
            }
        }
        
        public static string Column_Lot_Solde {
            get {
                return ResourceManager.GetString("Column_Lot_Solde", resourceCulture);
            }
        }
        
        public static string Column_MappedInformation_Backgroundcolor {
            get {
                return ResourceManager.GetString("Column_MappedInformation_Backgroundcolor", resourceCulture);
            }
        }
        
        public static string Column_Marque_Libelle {
            get {
                return ResourceManager.GetString("Column_Marque_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Mode_Reglement_Code {
            get {
                return ResourceManager.GetString("Column_Mode_Reglement_Code", resourceCulture);
            }
        }
        
        public static string Column_Mode_Reglement_Libelle {
            get {
                return ResourceManager.GetString("Column_Mode_Reglement_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Commentaire_Enlevement {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Commentaire_Enlevement", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Commentaire_Entete {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Commentaire_Entete", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Commentaire_Livraison {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Commentaire_Livraison", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Commentaire_PiedPage {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Commentaire_PiedPage", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Date_Enlevement {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Date_Enlevement", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Date_Envoye {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Date_Envoye", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Date_Livraison {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Date_Livraison", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Date_Ordre_Transport {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Date_Ordre_Transport", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Envoye {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Envoye", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Adresse_Arrivee {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Adresse_Arrivee", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Adresse_Depart {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Adresse_Depart", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Arrivee {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Arrivee", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Createur_OT {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Createur_OT", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Depart {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Depart", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Devise", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_MappedInformation_Transporteur", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Montant_Supplement {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Montant_Supplement", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Montant_Total {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Montant_Total", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Montant_Transport {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Montant_Transport", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Nb_Palette {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Nb_Palette", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Nb_Palette_Calcul_Transport {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Nb_Palette_Calcul_Transport", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Numero {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Numero", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_ResteAFacturer {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_ResteAFacturer", resourceCulture);
            }
        }
        
        public static string Column_Ordre_Transport_Retard {
            get {
                return ResourceManager.GetString("Column_Ordre_Transport_Retard", resourceCulture);
            }
        }
        
        public static string Column_Palette_Bloque {
            get {
                return ResourceManager.GetString("Column_Palette_Bloque", resourceCulture);
            }
        }
        
        public static string Column_Palette_Commentaire_Blocage {
            get {
                return ResourceManager.GetString("Column_Palette_Commentaire_Blocage", resourceCulture);
            }
        }
        
        public static string Column_Palette_Date_Reception {
            get {
                return ResourceManager.GetString("Column_Palette_Date_Reception", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_Adresse_Depot {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_Adresse_Depot", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_DLUO_Lot {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_DLUO_Lot", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_Lot {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_Lot", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_Quantite_Restante {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_Quantite_Restante", resourceCulture);
            }
        }
        
        public static string Column_Palette_MappedInformation_Utilisateur_Reception {
            get {
                return ResourceManager.GetString("Column_Palette_MappedInformation_Utilisateur_Reception", resourceCulture);
            }
        }
        
        public static string Column_Palette_Numero {
            get {
                return ResourceManager.GetString("Column_Palette_Numero", resourceCulture);
            }
        }
        
        public static string Column_Palette_Poid_Net_Reception {
            get {
                return ResourceManager.GetString("Column_Palette_Poid_Net_Reception", resourceCulture);
            }
        }
        
        public static string Column_Palette_Preparation_Preparateur {
            get {
                return ResourceManager.GetString("Column_Palette_Preparation_Preparateur", resourceCulture);
            }
        }
        
        public static string Column_Palette_Preparation_Quantite_Colis {
            get {
                return ResourceManager.GetString("Column_Palette_Preparation_Quantite_Colis", resourceCulture);
            }
        }
        
        public static string Column_Palette_Preparation_Quantite_DateHeure {
            get {
                return ResourceManager.GetString("Column_Palette_Preparation_Quantite_DateHeure", resourceCulture);
            }
        }
        
        public static string Column_Palette_Preparation_Quantite_UVC {
            get {
                return ResourceManager.GetString("Column_Palette_Preparation_Quantite_UVC", resourceCulture);
            }
        }
        
        public static string Column_Palette_Quantite {
            get {
                return ResourceManager.GetString("Column_Palette_Quantite", resourceCulture);
            }
        }
        
        public static string Column_Palette_Quantite_Reception {
            get {
                return ResourceManager.GetString("Column_Palette_Quantite_Reception", resourceCulture);
            }
        }
        
        public static string Column_Palette_Solde {
            get {
                return ResourceManager.GetString("Column_Palette_Solde", resourceCulture);
            }
        }
        
        public static string Column_Particularite_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("Column_Particularite_Conditionnement_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Particularite_Conditionnement_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Particularite_Conditionnement_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }
        
        public static string Column_Pays_CEE {
            get {
                return ResourceManager.GetString("Column_Pays_CEE", resourceCulture);
            }
        }
        
        public static string Column_Pays_Code {
            get {
                return ResourceManager.GetString("Column_Pays_Code", resourceCulture);
            }
        }
        
        public static string Column_Pays_Libelle {
            get {
                return ResourceManager.GetString("Column_Pays_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Personne_Email {
            get {
                return ResourceManager.GetString("Column_Personne_Email", resourceCulture);
            }
        }
        
        public static string Column_Personne_MappedInformation_Fichier_Photo {
            get {
                return ResourceManager.GetString("Column_Personne_MappedInformation_Fichier_Photo", resourceCulture);
            }
        }
        
        public static string Column_Personne_MappedInformation_Sex {
            get {
                return ResourceManager.GetString("Column_Personne_MappedInformation_Sex", resourceCulture);
            }
        }
        
        public static string Column_Personne_Mobile {
            get {
                return ResourceManager.GetString("Column_Personne_Mobile", resourceCulture);
            }
        }
        
        public static string Column_Personne_Nom {
            get {
                return ResourceManager.GetString("Column_Personne_Nom", resourceCulture);
            }
        }
        
        public static string Column_Personne_Prenom {
            get {
                return ResourceManager.GetString("Column_Personne_Prenom", resourceCulture);
            }
        }
        
        public static string Column_Personne_Telephone {
            get {
                return ResourceManager.GetString("Column_Personne_Telephone", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Classement_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Classement_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Code_Article {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Code_Article", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Commentaire {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Date_Demande {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Date_Demande", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Date_Expedition {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Date_Expedition", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Date_Preparation_Commande {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Date_Preparation_Commande", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Libelle_Analyse {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Libelle_Analyse", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Libelle_Long {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Libelle_Long", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Article", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Article_Analyse {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Article_Analyse", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Resultat {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Resultat", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Type_Plan_Controle {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Type_Plan_Controle", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_MappedInformation_Verifie {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_MappedInformation_Verifie", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Prix_Analyse {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Prix_Analyse", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Quantite_UVC {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Quantite_UVC", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Resultat {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Resultat", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Sensible {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Sensible", resourceCulture);
            }
        }
        
        public static string Column_Plan_Controle_Verifie {
            get {
                return ResourceManager.GetString("Column_Plan_Controle_Verifie", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Avancement {
            get {
                return ResourceManager.GetString("Column_Preparation_Avancement", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Commande_Code_Article {
            get {
                return ResourceManager.GetString("Column_Preparation_Commande_Code_Article", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Commande_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Preparation_Commande_Libelle_Court", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Commande_Nb_Colis {
            get {
                return ResourceManager.GetString("Column_Preparation_Commande_Nb_Colis", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Commande_Nb_Palette {
            get {
                return ResourceManager.GetString("Column_Preparation_Commande_Nb_Palette", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Commande_Poid {
            get {
                return ResourceManager.GetString("Column_Preparation_Commande_Poid", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Contenu_Date_Picking {
            get {
                return ResourceManager.GetString("Column_Preparation_Contenu_Date_Picking", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Contenu_MappedInformation_Preparateur {
            get {
                return ResourceManager.GetString("Column_Preparation_Contenu_MappedInformation_Preparateur", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Contenu_Quantite {
            get {
                return ResourceManager.GetString("Column_Preparation_Contenu_Quantite", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Preparation_Date_Debut", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Preparation_Date_Fin", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Etat {
            get {
                return ResourceManager.GetString("Column_Preparation_Etat", resourceCulture);
            }
        }
        
        public static string Column_Preparation_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Preparation_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        public static string Column_Preparation_Poid_Souleves {
            get {
                return ResourceManager.GetString("Column_Preparation_Poid_Souleves", resourceCulture);
            }
        }
        
        public static string Column_Promo_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Promo_Date_Debut", resourceCulture);
            }
        }
        
        public static string Column_Promo_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Promo_Date_Fin", resourceCulture);
            }
        }
        
        public static string Column_Promo_Libelle {
            get {
                return ResourceManager.GetString("Column_Promo_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Promo_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Promo_MappedInformation_Articles", resourceCulture);
            }
        }
        
        public static string Column_Promo_MappedInformation_Articles_Libelle {
            get {
                return ResourceManager.GetString("Column_Promo_MappedInformation_Articles_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Promo_MappedInformation_Clients {
            get {
                return ResourceManager.GetString("Column_Promo_MappedInformation_Clients", resourceCulture);
            }
        }
        
        public static string Column_Promo_MappedInformation_Fournisseurs {
            get {
                return ResourceManager.GetString("Column_Promo_MappedInformation_Fournisseurs", resourceCulture);
            }
        }
        
        public static string Column_Promo_Pourcentage {
            get {
                return ResourceManager.GetString("Column_Promo_Pourcentage", resourceCulture);
            }
        }
        
        public static string Column_Promo_Supplementaire {
            get {
                return ResourceManager.GetString("Column_Promo_Supplementaire", resourceCulture);
            }
        }
        
        public static string Column_Promo_Valeur {
            get {
                return ResourceManager.GetString("Column_Promo_Valeur", resourceCulture);
            }
        }
        
        public static string Column_Propriete_IsBool {
            get {
                return ResourceManager.GetString("Column_Propriete_IsBool", resourceCulture);
            }
        }
        
        public static string Column_Propriete_Libelle {
            get {
                return ResourceManager.GetString("Column_Propriete_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Propriete_MappedInformation_Categorie_Propriete {
            get {
                return ResourceManager.GetString("Column_Propriete_MappedInformation_Categorie_Propriete", resourceCulture);
            }
        }
        
        public static string Column_Rayon_MappedInformation_Allee {
            get {
                return ResourceManager.GetString("Column_Rayon_MappedInformation_Allee", resourceCulture);
            }
        }
        
        public static string Column_Rayon_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Rayon_MappedInformation_Depot", resourceCulture);
            }
        }
        
        public static string Column_Rayon_MappedInformation_Salle {
            get {
                return ResourceManager.GetString("Column_Rayon_MappedInformation_Salle", resourceCulture);
            }
        }
        
        public static string Column_Rayon_Numero {
            get {
                return ResourceManager.GetString("Column_Rayon_Numero", resourceCulture);
            }
        }
        
        public static string Column_Recap_Tva_Libelle {
            get {
                return ResourceManager.GetString("Column_Recap_Tva_Libelle", resourceCulture);
            }
        }
        
        public static string Column_Recap_Tva_Montant {
            get {
                return ResourceManager.GetString("Column_Recap_Tva_Montant", resourceCulture);
            }
        }
        
        public static string Column_Recap_Tva_Taux {
            get {
                return ResourceManager.GetString("Column_Recap_Tva_Taux", resourceCulture);
            }
        }
        
        public static string Column_Reception_Code_Article {
            get {
                return ResourceManager.GetString("Column_Reception_Code_Article", resourceCulture);
            }
        }
        
        public static string Column_Reception_Libelle_Court {
            get {
                return ResourceManager.GetString("Column_Reception_Libelle_Court", resourceCulture);
            }
        }
        
        public static string Column_Reception_Nb_Colis {
            get {
                return ResourceManager.GetString("Column_Reception_Nb_Colis", resourceCulture);
            }
        }
        
        public static string Column_Reception_Nb_Palette {
            get {
                return ResourceManager.GetString("Column_Reception_Nb_Palette", resourceCulture);
            }
        }
        
        public static string Column_Reception_Poid {
            get {
                return ResourceManager.GetString("Column_Reception_Poid", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Client_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Reclamation_Client_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Article", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Commande_Client", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Facture_Client {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Facture_Client", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Facture_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Facture_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Ordre_Transport {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Ordre_Transport", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Reclamation {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Reclamation", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Contenu_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("Column_Reclamation_Contenu_MappedInformation_Transporteur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Criticite_String {
            get {
                return ResourceManager.GetString("Column_Reclamation_Criticite_String", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Date_Avoir {
            get {
                return ResourceManager.GetString("Column_Reclamation_Date_Avoir", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Reclamation_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_MappedInformation_Categorie_Avoir {
            get {
                return ResourceManager.GetString("Column_Reclamation_MappedInformation_Categorie_Avoir", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Reclamation_MappedInformation_Client", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Reclamation_MappedInformation_Fournisseur", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_MappedInformation_Ordre_Transport {
            get {
                return ResourceManager.GetString("Column_Reclamation_MappedInformation_Ordre_Transport", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Numero {
            get {
                return ResourceManager.GetString("Column_Reclamation_Numero", resourceCulture);
            }
        }
        
        public static string Column_Reclamation_Sans_Indemnite {
            get {
                return ResourceManager.GetString("Column_Reclamation_Sans_Indemnite", resourceCulture);
            }
        }
        
        public static string Column_RFA_Commentaire {
            get {
                return ResourceManager.GetString("Column_RFA_Commentaire", resourceCulture);
            }
        }
        
        public static string Column_RFA_Date_Debut {
            get {
                return ResourceManager.GetString("Column_RFA_Date_Debut", resourceCulture);
            }
        }
        
        public static string Column_RFA_Date_Fin {
            get {
                return ResourceManager.GetString("Column_RFA_Date_Fin", resourceCulture);
            }
        }
        
        public static string Column_RFA_Libelle {
            get {
                return ResourceManager.GetString("Column_RFA_Libelle", resourceCulture);
            }
        }
        
        public static string Column_RFA_MappedInformation_Clients {
            get {
                return ResourceManager.GetString("Column_RFA_MappedInformation_Clients", resourceCulture);
            }
        }
    }
}
