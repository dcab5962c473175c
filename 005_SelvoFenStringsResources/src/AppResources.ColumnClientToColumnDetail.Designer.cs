namespace SelvoFen.Strings.Resources
{
    public partial class AppResources {

        public static string Column_Client_Bulletin_Analyse {
            get {
                return ResourceManager.GetString("Column_Client_Bulletin_Analyse", resourceCulture);
            }
        }

        public static string Column_Client_Code {
            get {
                return ResourceManager.GetString("Column_Client_Code", resourceCulture);
            }
        }

        public static string Column_Client_Coefficient_habillage_prix_defaut {
            get {
                return ResourceManager.GetString("Column_Client_Coefficient_habillage_prix_defaut", resourceCulture);
            }
        }

        public static string Column_Client_Commentaire {
            get {
                return ResourceManager.GetString("Column_Client_Commentaire", resourceCulture);
            }
        }

        public static string Column_Client_Commentaire_Livraison {
            get {
                return ResourceManager.GetString("Column_Client_Commentaire_Livraison", resourceCulture);
            }
        }

        public static string Column_Client_Compte_Payeur {
            get {
                return ResourceManager.GetString("Column_Client_Compte_Payeur", resourceCulture);
            }
        }

        public static string Column_Client_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Client_Facture_Mail", resourceCulture);
            }
        }

        public static string Column_Client_Forfait_Transport {
            get {
                return ResourceManager.GetString("Column_Client_Forfait_Transport", resourceCulture);
            }
        }

        public static string Column_Client_Is_Facture_Mail {
            get {
                return ResourceManager.GetString("Column_Client_Is_Facture_Mail", resourceCulture);
            }
        }

        public static string Column_Client_Livraison_72H {
            get {
                return ResourceManager.GetString("Column_Client_Livraison_72H", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Delai_Reglement {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Delai_Reglement", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Groupes {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Groupes", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Mode_Reglement {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Mode_Reglement", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Salarie_Representant {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Salarie_Representant", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Secteur {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Secteur", resourceCulture);
            }
        }

        public static string Column_Client_MappedInformation_Taux_TVA {
            get {
                return ResourceManager.GetString("Column_Client_MappedInformation_Taux_TVA", resourceCulture);
            }
        }

        public static string Column_Client_Mauvais_Payeur {
            get {
                return ResourceManager.GetString("Column_Client_Mauvais_Payeur", resourceCulture);
            }
        }

        public static string Column_Client_Nb_Facture_Edition {
            get {
                return ResourceManager.GetString("Column_Client_Nb_Facture_Edition", resourceCulture);
            }
        }

        public static string Column_Client_Prospect {
            get {
                return ResourceManager.GetString("Column_Client_Prospect", resourceCulture);
            }
        }

        public static string Column_Code_Couleur {
            get {
                return ResourceManager.GetString("Column_Code_Couleur", resourceCulture);
            }
        }

        public static string Column_Commande_Annule {
            get {
                return ResourceManager.GetString("Column_Commande_Annule", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Attente {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Attente", resourceCulture);
            }
        }

        public static string Column_commande_Client_BL_Envoye {
            get {
                return ResourceManager.GetString("Column_commande_Client_BL_Envoye", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Commentaire_BL {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Commentaire_BL", resourceCulture);
            }
        }

        public static string Column_commande_Client_Container {
            get {
                return ResourceManager.GetString("Column_commande_Client_Container", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Adresse_Livraison {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Adresse_Livraison", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Client", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Commandes_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Commandes_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Compte_Payeur {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Compte_Payeur", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Contrat", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Depot_Direct {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Depot_Direct", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Facturee {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Facturee", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Factures {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Factures", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Montant_OT {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Montant_OT", resourceCulture);
            }
        }

        public static string Column_Commande_Client_MappedInformation_Salarie_Representant {
            get {
                return ResourceManager.GetString("Column_Commande_Client_MappedInformation_Salarie_Representant", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Nombre_Palette_Preparation {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Nombre_Palette_Preparation", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Numero_Client {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Numero_Client", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Parti_Camion {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Parti_Camion", resourceCulture);
            }
        }

        public static string Column_Commande_Client_RemoveType_PaletteCommand {
            get {
                return ResourceManager.GetString("Column_Commande_Client_RemoveType_PaletteCommand", resourceCulture);
            }
        }

        public static string Column_Commande_Client_Reste_A_Preparer {
            get {
                return ResourceManager.GetString("Column_Commande_Client_Reste_A_Preparer", resourceCulture);
            }
        }

        public static string Column_Commande_Commentaire {
            get {
                return ResourceManager.GetString("Column_Commande_Commentaire", resourceCulture);
            }
        }

        public static string Column_Commande_Date_Commande {
            get {
                return ResourceManager.GetString("Column_Commande_Date_Commande", resourceCulture);
            }
        }

        public static string Column_Commande_Date_Depart {
            get {
                return ResourceManager.GetString("Column_Commande_Date_Depart", resourceCulture);
            }
        }

        public static string Column_Commande_Date_Livraison {
            get {
                return ResourceManager.GetString("Column_Commande_Date_Livraison", resourceCulture);
            }
        }

        public static string Column_Commande_Envoye {
            get {
                return ResourceManager.GetString("Column_Commande_Envoye", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_Confirmation_Production {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_Confirmation_Production", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Client_Direct {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Client_Direct", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Commande_Client {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Commande_Client", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Contrat", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Contrat_Achats {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Contrat_Achats", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Facturee {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Facturee", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Factures {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Factures", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_MappedInformation_PaysFournisseur {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_MappedInformation_PaysFournisseur", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_Numero_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Commande_Fournisseur_Reste_A_Receptionner {
            get {
                return ResourceManager.GetString("Column_Commande_Fournisseur_Reste_A_Receptionner", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Contrat {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Contrat", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Depot", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Devise", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Ordre_Transport {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Ordre_Transport", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Salarie_Saisie {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Salarie_Saisie", resourceCulture);
            }
        }

        public static string Column_Commande_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("Column_Commande_MappedInformation_Transporteur", resourceCulture);
            }
        }

        public static string Column_Commande_Nombre_Palette_Sol {
            get {
                return ResourceManager.GetString("Column_Commande_Nombre_Palette_Sol", resourceCulture);
            }
        }

        public static string Column_Commande_Numero {
            get {
                return ResourceManager.GetString("Column_Commande_Numero", resourceCulture);
            }
        }

        public static string Column_Commande_Total {
            get {
                return ResourceManager.GetString("Column_Commande_Total", resourceCulture);
            }
        }

        public static string Column_Commande_Total_Poid_Brut {
            get {
                return ResourceManager.GetString("Column_Commande_Total_Poid_Brut", resourceCulture);
            }
        }

        public static string Column_Commande_Total_Poid_Net {
            get {
                return ResourceManager.GetString("Column_Commande_Total_Poid_Net", resourceCulture);
            }
        }

        public static string Column_Commande_Total_TTC {
            get {
                return ResourceManager.GetString("Column_Commande_Total_TTC", resourceCulture);
            }
        }

        public static string Column_Commande_Total_TVA {
            get {
                return ResourceManager.GetString("Column_Commande_Total_TVA", resourceCulture);
            }
        }

        public static string Column_Commentaire_Article_Commentaire {
            get {
                return ResourceManager.GetString("Column_Commentaire_Article_Commentaire", resourceCulture);
            }
        }

        public static string Column_Commentaire_Article_MappedInformation_Article {
            get {
                return ResourceManager.GetString("Column_Commentaire_Article_MappedInformation_Article", resourceCulture);
            }
        }

        public static string Column_Commentaire_Article_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Commentaire_Article_MappedInformation_Client", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Cout_Logistique_Tonne {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Cout_Logistique_Tonne", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Cout_Logistique_Tonne_Materne {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Cout_Logistique_Tonne_Materne", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Cout_Logistique_Tonne_MBG {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Cout_Logistique_Tonne_MBG", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Date_Debut", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Date_Fin", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Taux_Materne {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Taux_Materne", resourceCulture);
            }
        }

        public static string Column_Commission_MOM_Taux_MBG {
            get {
                return ResourceManager.GetString("Column_Commission_MOM_Taux_MBG", resourceCulture);
            }
        }

        public static string Column_Conditionnement_Libelle {
            get {
                return ResourceManager.GetString("Column_Conditionnement_Libelle", resourceCulture);
            }
        }

        public static string Column_Conditionnement_MappedInformation_Sous_Categorie {
            get {
                return ResourceManager.GetString("Column_Conditionnement_MappedInformation_Sous_Categorie", resourceCulture);
            }
        }

        public static string Column_Conditionnement_MappedInformation_Type_Conditionnement {
            get {
                return ResourceManager.GetString("Column_Conditionnement_MappedInformation_Type_Conditionnement", resourceCulture);
            }
        }

        public static string Column_Conge_Commentaire {
            get {
                return ResourceManager.GetString("Column_Conge_Commentaire", resourceCulture);
            }
        }

        public static string Column_Conge_Commentaire_Valide {
            get {
                return ResourceManager.GetString("Column_Conge_Commentaire_Valide", resourceCulture);
            }
        }

        public static string Column_Conge_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Conge_Date_Debut", resourceCulture);
            }
        }

        public static string Column_Conge_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Conge_Date_Fin", resourceCulture);
            }
        }

        public static string Column_Conge_MappedInformation_Salarie {
            get {
                return ResourceManager.GetString("Column_Conge_MappedInformation_Salarie", resourceCulture);
            }
        }

        public static string Column_Conge_MappedInformation_Salarie_Valide {
            get {
                return ResourceManager.GetString("Column_Conge_MappedInformation_Salarie_Valide", resourceCulture);
            }
        }

        public static string Column_Conge_MappedInformation_Type_Conge {
            get {
                return ResourceManager.GetString("Column_Conge_MappedInformation_Type_Conge", resourceCulture);
            }
        }

        public static string Column_Conge_MappedInformation_Valide {
            get {
                return ResourceManager.GetString("Column_Conge_MappedInformation_Valide", resourceCulture);
            }
        }

        public static string Column_Conge_Nombre_Jour {
            get {
                return ResourceManager.GetString("Column_Conge_Nombre_Jour", resourceCulture);
            }
        }

        public static string Column_Conge_Salaire {
            get {
                return ResourceManager.GetString("Column_Conge_Salaire", resourceCulture);
            }
        }

        public static string Column_Conge_Valide {
            get {
                return ResourceManager.GetString("Column_Conge_Valide", resourceCulture);
            }
        }

        public static string Column_Contact_Commentaire {
            get {
                return ResourceManager.GetString("Column_Contact_Commentaire", resourceCulture);
            }
        }

        public static string Column_Contact_Gestion_Crise {
            get {
                return ResourceManager.GetString("Column_Contact_Gestion_Crise", resourceCulture);
            }
        }

        public static string Column_Contact_MappedInformation_Entreprise {
            get {
                return ResourceManager.GetString("Column_Contact_MappedInformation_Entreprise", resourceCulture);
            }
        }

        public static string Column_Contact_MappedInformation_EstDirigePar {
            get {
                return ResourceManager.GetString("Column_Contact_MappedInformation_EstDirigePar", resourceCulture);
            }
        }

        public static string Column_Contact_MappedInformation_Fonction {
            get {
                return ResourceManager.GetString("Column_Contact_MappedInformation_Fonction", resourceCulture);
            }
        }

        public static string Column_Contact_MappedInformation_Representant {
            get {
                return ResourceManager.GetString("Column_Contact_MappedInformation_Representant", resourceCulture);
            }
        }

        public static string Column_Contact_MappedInformation_Service {
            get {
                return ResourceManager.GetString("Column_Contact_MappedInformation_Service", resourceCulture);
            }
        }

        public static string Column_Conteneur_Commentaire {
            get {
                return ResourceManager.GetString("Column_Conteneur_Commentaire", resourceCulture);
            }
        }

        public static string Column_Conteneur_Date_Livraison_Prevue {
            get {
                return ResourceManager.GetString("Column_Conteneur_Date_Livraison_Prevue", resourceCulture);
            }
        }

        public static string Column_Conteneur_Date_RDV_Sepal {
            get {
                return ResourceManager.GetString("Column_Conteneur_Date_RDV_Sepal", resourceCulture);
            }
        }

        public static string Column_Conteneur_Date_Reglement_Facture {
            get {
                return ResourceManager.GetString("Column_Conteneur_Date_Reglement_Facture", resourceCulture);
            }
        }

        public static string Column_Conteneur_ETA {
            get {
                return ResourceManager.GetString("Column_Conteneur_ETA", resourceCulture);
            }
        }

        public static string Column_Conteneur_ETD {
            get {
                return ResourceManager.GetString("Column_Conteneur_ETD", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Avoir_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Avoir_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Commande_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Contrat_Achat {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Contrat_Achat", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Facture_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Facture_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Facture_Transitaire {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Facture_Transitaire", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Conteneur_MappedInformation_Transitaire {
            get {
                return ResourceManager.GetString("Column_Conteneur_MappedInformation_Transitaire", resourceCulture);
            }
        }

        public static string Column_Conteneur_Montant_Facture {
            get {
                return ResourceManager.GetString("Column_Conteneur_Montant_Facture", resourceCulture);
            }
        }

        public static string Column_Conteneur_Montant_Facture_Euro {
            get {
                return ResourceManager.GetString("Column_Conteneur_Montant_Facture_Euro", resourceCulture);
            }
        }

        public static string Column_Conteneur_Numero {
            get {
                return ResourceManager.GetString("Column_Conteneur_Numero", resourceCulture);
            }
        }

        public static string Column_Conteneur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Conteneur_Numero_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Conteneur_Numero_TC {
            get {
                return ResourceManager.GetString("Column_Conteneur_Numero_TC", resourceCulture);
            }
        }

        public static string Column_Contrat_Achat_Libelle_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Contrat_Achat_Libelle_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Contrat_Achat_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Contrat_Achat_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_Contrat_Achat_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Contrat_Achat_MappedInformation_Client", resourceCulture);
            }
        }

        public static string Column_Contrat_Achat_MappedInformation_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Contrat_Achat_MappedInformation_Fournisseur", resourceCulture);
            }
        }

        public static string Column_Contrat_Achat_MappedInformation_Incoterm {
            get {
                return ResourceManager.GetString("Column_Contrat_Achat_MappedInformation_Incoterm", resourceCulture);
            }
        }

        public static string Column_Contrat_Commentaire {
            get {
                return ResourceManager.GetString("Column_Contrat_Commentaire", resourceCulture);
            }
        }

        public static string Column_Contrat_Date_Debut {
            get {
                return ResourceManager.GetString("Column_Contrat_Date_Debut", resourceCulture);
            }
        }

        public static string Column_Contrat_Date_Fin {
            get {
                return ResourceManager.GetString("Column_Contrat_Date_Fin", resourceCulture);
            }
        }

        public static string Column_Contrat_Date_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Contrat_Date_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_Contrat_Date_MappedInformation_Clients {
            get {
                return ResourceManager.GetString("Column_Contrat_Date_MappedInformation_Clients", resourceCulture);
            }
        }

        public static string Column_Contrat_Date_Valeur {
            get {
                return ResourceManager.GetString("Column_Contrat_Date_Valeur", resourceCulture);
            }
        }

        public static string Column_Contrat_Envoye {
            get {
                return ResourceManager.GetString("Column_Contrat_Envoye", resourceCulture);
            }
        }

        public static string Column_Contrat_Libelle {
            get {
                return ResourceManager.GetString("Column_Contrat_Libelle", resourceCulture);
            }
        }

        public static string Column_Contrat_MappedInformation_Contrat_Lie {
            get {
                return ResourceManager.GetString("Column_Contrat_MappedInformation_Contrat_Lie", resourceCulture);
            }
        }

        public static string Column_Contrat_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Contrat_MappedInformation_Depot", resourceCulture);
            }
        }

        public static string Column_Contrat_MappedInformation_Devise {
            get {
                return ResourceManager.GetString("Column_Contrat_MappedInformation_Devise", resourceCulture);
            }
        }

        public static string Column_Contrat_MappedInformation_Salarie_Saisie {
            get {
                return ResourceManager.GetString("Column_Contrat_MappedInformation_Salarie_Saisie", resourceCulture);
            }
        }

        public static string Column_Contrat_MappedInformation_Statut_Contrat {
            get {
                return ResourceManager.GetString("Column_Contrat_MappedInformation_Statut_Contrat", resourceCulture);
            }
        }

        public static string Column_Contrat_Numero {
            get {
                return ResourceManager.GetString("Column_Contrat_Numero", resourceCulture);
            }
        }

        public static string Column_Contrat_Vente_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_Contrat_Vente_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_Contrat_Vente_MappedInformation_Client {
            get {
                return ResourceManager.GetString("Column_Contrat_Vente_MappedInformation_Client", resourceCulture);
            }
        }

        public static string Column_Contrat_Vente_MappedInformation_Depot {
            get {
                return ResourceManager.GetString("Column_Contrat_Vente_MappedInformation_Depot", resourceCulture);
            }
        }

        public static string Column_Contrat_Vente_MappedInformation_Representant {
            get {
                return ResourceManager.GetString("Column_Contrat_Vente_MappedInformation_Representant", resourceCulture);
            }
        }

        public static string Column_Contrat_Vente_MappedInformation_Secteur {
            get {
                return ResourceManager.GetString("Column_Contrat_Vente_MappedInformation_Secteur", resourceCulture);
            }
        }

        public static string Column_CPV_Date_Debut {
            get {
                return ResourceManager.GetString("Column_CPV_Date_Debut", resourceCulture);
            }
        }

        public static string Column_CPV_Date_Fin {
            get {
                return ResourceManager.GetString("Column_CPV_Date_Fin", resourceCulture);
            }
        }

        public static string Column_CPV_Libelle {
            get {
                return ResourceManager.GetString("Column_CPV_Libelle", resourceCulture);
            }
        }

        public static string Column_CPV_MappedInformation_Articles {
            get {
                return ResourceManager.GetString("Column_CPV_MappedInformation_Articles", resourceCulture);
            }
        }

        public static string Column_CPV_MappedInformation_Articles_Libelle {
            get {
                return ResourceManager.GetString("Column_CPV_MappedInformation_Articles_Libelle", resourceCulture);
            }
        }

        public static string Column_CPV_MappedInformation_Clients {
            get {
                return ResourceManager.GetString("Column_CPV_MappedInformation_Clients", resourceCulture);
            }
        }

        public static string Column_CPV_MappedInformation_Type_Remise {
            get {
                return ResourceManager.GetString("Column_CPV_MappedInformation_Type_Remise", resourceCulture);
            }
        }

        public static string Column_CPV_Valeur {
            get {
                return ResourceManager.GetString("Column_CPV_Valeur", resourceCulture);
            }
        }

        public static string Column_Delai_Reglement_Code {
            get {
                return ResourceManager.GetString("Column_Delai_Reglement_Code", resourceCulture);
            }
        }

        public static string Column_Delai_Reglement_Libelle {
            get {
                return ResourceManager.GetString("Column_Delai_Reglement_Libelle", resourceCulture);
            }
        }

        public static string Column_Delai_Reglement_Valeur {
            get {
                return ResourceManager.GetString("Column_Delai_Reglement_Valeur", resourceCulture);
            }
        }

        public static string Column_Depot_Direct {
            get {
                return ResourceManager.GetString("Column_Depot_Direct", resourceCulture);
            }
        }

        public static string Column_Depot_Libelle {
            get {
                return ResourceManager.GetString("Column_Depot_Libelle", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Adresse1 {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Adresse1", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Adresse2 {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Adresse2", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Adresse3 {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Adresse3", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Code_Postal {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Code_Postal", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Full_Adresse {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Full_Adresse", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Pays {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Pays", resourceCulture);
            }
        }

        public static string Column_Depot_MappedInformation_Ville {
            get {
                return ResourceManager.GetString("Column_Depot_MappedInformation_Ville", resourceCulture);
            }
        }

        public static string Column_Depot_Palette_Date_Depot {
            get {
                return ResourceManager.GetString("Column_Depot_Palette_Date_Depot", resourceCulture);
            }
        }

        public static string Column_Depot_Palette_MappedInformation_Transporteur {
            get {
                return ResourceManager.GetString("Column_Depot_Palette_MappedInformation_Transporteur", resourceCulture);
            }
        }

        public static string Column_Depot_Palette_MappedInformation_Type_Palette {
            get {
                return ResourceManager.GetString("Column_Depot_Palette_MappedInformation_Type_Palette", resourceCulture);
            }
        }

        public static string Column_Depot_Palette_Quantite {
            get {
                return ResourceManager.GetString("Column_Depot_Palette_Quantite", resourceCulture);
            }
        }

        public static string Column_Depot_Selectable {
            get {
                return ResourceManager.GetString("Column_Depot_Selectable", resourceCulture);
            }
        }

        public static string Column_Detail_Code_Article {
            get {
                return ResourceManager.GetString("Column_Detail_Code_Article", resourceCulture);
            }
        }

        public static string Column_Detail_Code_Article_Temp {
            get {
                return ResourceManager.GetString("Column_Detail_Code_Article_Temp", resourceCulture);
            }
        }

        public static string Column_Detail_Commande_Fournisseur_MappedInformation_Commande_Fournisseur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Detail_Commande_Fournisseur_MappedInformation_Commande_Fournisseur_Numero_F" +
                        "ournisseur", resourceCulture);
            }
        }

        public static string Column_Detail_Commentaire {
            get {
                return ResourceManager.GetString("Column_Detail_Commentaire", resourceCulture);
            }
        }

        public static string Column_Detail_Commentaire_Preparation {
            get {
                return ResourceManager.GetString("Column_Detail_Commentaire_Preparation", resourceCulture);
            }
        }

        public static string Column_Detail_Facture_Fournisseur_MappedInformation_Commande_Fournisseur_Numero_Fournisseur {
            get {
                return ResourceManager.GetString("Column_Detail_Facture_Fournisseur_MappedInformation_Commande_Fournisseur_Numero_Fo" +
                        "urnisseur", resourceCulture);
            }
        }
    }
}
