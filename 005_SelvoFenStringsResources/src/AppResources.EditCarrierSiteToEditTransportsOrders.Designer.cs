namespace SelvoFen.Strings.Resources {
    
    
    public partial class AppResources {
        
        public static string EditCarrierSite_Internet_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierSite_Internet_Watermark", resourceCulture);
            }
        }
        
        public static string EditCarrierStatut {
            get {
                return ResourceManager.GetString("EditCarrierStatut", resourceCulture);
            }
        }
        
        public static string EditCarrierTelephone {
            get {
                return ResourceManager.GetString("EditCarrierTelephone", resourceCulture);
            }
        }
        
        public static string EditCarrierTelephone_Watermark {
            get {
                return ResourceManager.GetString("EditCarrierTelephone_Watermark", resourceCulture);
            }
        }
        
        public static string EditConditionningLibelle {
            get {
                return ResourceManager.GetString("EditConditionningLibelle", resourceCulture);
            }
        }
        
        public static string EditConditionningLibelle_Watermark {
            get {
                return ResourceManager.GetString("EditConditionningLibelle_Watermark", resourceCulture);
            }
        }
        
        public static string EditConditionningSousCategorie {
            get {
                return ResourceManager.GetString("EditConditionningSousCategorie", resourceCulture);
            }
        }
        
        public static string EditConteneurContrat_Achat {
            get {
                return ResourceManager.GetString("EditConteneurContrat_Achat", resourceCulture);
            }
        }
        
        public static string EditContractsStatusListStatus {
            get {
                return ResourceManager.GetString("EditContractsStatusListStatus", resourceCulture);
            }
        }
        
        public static string EditCPV_PromoCPV {
            get {
                return ResourceManager.GetString("EditCPV_PromoCPV", resourceCulture);
            }
        }
        
        public static string EditCPV_PromoPrix_Base {
            get {
                return ResourceManager.GetString("EditCPV_PromoPrix_Base", resourceCulture);
            }
        }
        
        public static string EditCPV_PromoPromo {
            get {
                return ResourceManager.GetString("EditCPV_PromoPromo", resourceCulture);
            }
        }
        
        public static string EditCPV_PromoPromo_Supplementaire {
            get {
                return ResourceManager.GetString("EditCPV_PromoPromo_Supplementaire", resourceCulture);
            }
        }
        
        public static string EditCustomer_Group_Client {
            get {
                return ResourceManager.GetString("EditCustomer_Group_Client", resourceCulture);
            }
        }
        
        public static string EditCustomer_Group_Comptable {
            get {
                return ResourceManager.GetString("EditCustomer_Group_Comptable", resourceCulture);
            }
        }
        
        public static string EditCustomer_Group_General {
            get {
                return ResourceManager.GetString("EditCustomer_Group_General", resourceCulture);
            }
        }
        
        public static string EditCustomer_HeaderTabItem_Comptabilite {
            get {
                return ResourceManager.GetString("EditCustomer_HeaderTabItem_Comptabilite", resourceCulture);
            }
        }
        
        public static string EditCustomer_HeaderTabItem_Contacts {
            get {
                return ResourceManager.GetString("EditCustomer_HeaderTabItem_Contacts", resourceCulture);
            }
        }
        
        public static string EditCustomer_HeaderTabItem_General {
            get {
                return ResourceManager.GetString("EditCustomer_HeaderTabItem_General", resourceCulture);
            }
        }
        
        public static string EditCustomer_HeaderTabItem_Information_Transport {
            get {
                return ResourceManager.GetString("EditCustomer_HeaderTabItem_Information_Transport", resourceCulture);
            }
        }
        
        public static string EditCustomer_HeaderTabItem_Suivi_Commercial {
            get {
                return ResourceManager.GetString("EditCustomer_HeaderTabItem_Suivi_Commercial", resourceCulture);
            }
        }
        
        public static string EditCustomerAvoir_Group_General {
            get {
                return ResourceManager.GetString("EditCustomerAvoir_Group_General", resourceCulture);
            }
        }
        
        public static string EditCustomerDeliveryContrat {
            get {
                return ResourceManager.GetString("EditCustomerDeliveryContrat", resourceCulture);
            }
        }
        
        public static string EditCustomerDeliveryContrat1 {
            get {
                return ResourceManager.GetString("EditCustomerDeliveryContrat1", resourceCulture);
            }
        }
        
        public static string EditCustomerDeliveryTotal {
            get {
                return ResourceManager.GetString("EditCustomerDeliveryTotal", resourceCulture);
            }
        }
        
        public static string EditCustomerGroupes_Remove {
            get {
                return ResourceManager.GetString("EditCustomerGroupes_Remove", resourceCulture);
            }
        }
        
        public static string EditCustomerOrderContrat {
            get {
                return ResourceManager.GetString("EditCustomerOrderContrat", resourceCulture);
            }
        }
        
        public static string EditCustomerProspect {
            get {
                return ResourceManager.GetString("EditCustomerProspect", resourceCulture);
            }
        }
        
        public static string EditDetail_Mouvement_Interne_Group_Details {
            get {
                return ResourceManager.GetString("EditDetail_Mouvement_Interne_Group_Details", resourceCulture);
            }
        }
        
        public static string EditDetail_Mouvement_Interne_Group_General {
            get {
                return ResourceManager.GetString("EditDetail_Mouvement_Interne_Group_General", resourceCulture);
            }
        }
        
        public static string EditDetail_Ordre_TransportPageTitleCreate {
            get {
                return ResourceManager.GetString("EditDetail_Ordre_TransportPageTitleCreate", resourceCulture);
            }
        }
        
        public static string EditDetail_Ordre_TransportPageTitleUpdate {
            get {
                return ResourceManager.GetString("EditDetail_Ordre_TransportPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string EditDetail_PreparationPageTitleCreate {
            get {
                return ResourceManager.GetString("EditDetail_PreparationPageTitleCreate", resourceCulture);
            }
        }
        
        public static string EditDetail_PreparationPageTitleUpdate {
            get {
                return ResourceManager.GetString("EditDetail_PreparationPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string EditEntrepriseFusion_HeaderTabItem_General {
            get {
                return ResourceManager.GetString("EditEntrepriseFusion_HeaderTabItem_General", resourceCulture);
            }
        }
        
        public static string EditFacture_ClientContrat {
            get {
                return ResourceManager.GetString("EditFacture_ClientContrat", resourceCulture);
            }
        }
        
        public static string EditFacture_ClientDate_Edition {
            get {
                return ResourceManager.GetString("EditFacture_ClientDate_Edition", resourceCulture);
            }
        }
        
        public static string EditFacture_ClientEdite {
            get {
                return ResourceManager.GetString("EditFacture_ClientEdite", resourceCulture);
            }
        }
        
        public static string EditFacture_ClientIndexation_Gasoil {
            get {
                return ResourceManager.GetString("EditFacture_ClientIndexation_Gasoil", resourceCulture);
            }
        }
        
        public static string EditFacture_FournisseurBudget {
            get {
                return ResourceManager.GetString("EditFacture_FournisseurBudget", resourceCulture);
            }
        }
        
        public static string EditFacture_FournisseurContrat {
            get {
                return ResourceManager.GetString("EditFacture_FournisseurContrat", resourceCulture);
            }
        }
        
        public static string EditFacture_FournisseurFinancier {
            get {
                return ResourceManager.GetString("EditFacture_FournisseurFinancier", resourceCulture);
            }
        }
        
        public static string EditFacture_FournisseurPaye {
            get {
                return ResourceManager.GetString("EditFacture_FournisseurPaye", resourceCulture);
            }
        }
        
        public static string EditFacture_FournisseurTotal_Watermark {
            get {
                return ResourceManager.GetString("EditFacture_FournisseurTotal_Watermark", resourceCulture);
            }
        }
        
        public static string EditFileDate_Ajout_Fichier {
            get {
                return ResourceManager.GetString("EditFileDate_Ajout_Fichier", resourceCulture);
            }
        }
        
        public static string EditIndicatorSelectedDate {
            get {
                return ResourceManager.GetString("EditIndicatorSelectedDate", resourceCulture);
            }
        }
        
        public static string EditInvoice_Adresse_Facturation {
            get {
                return ResourceManager.GetString("EditInvoice_Adresse_Facturation", resourceCulture);
            }
        }
        
        public static string EditInvoice_Adresse_Livraison {
            get {
                return ResourceManager.GetString("EditInvoice_Adresse_Livraison", resourceCulture);
            }
        }
        
        public static string EditLaboratories_Group_Adresses {
            get {
                return ResourceManager.GetString("EditLaboratories_Group_Adresses", resourceCulture);
            }
        }
        
        public static string EditLaboratories_Group_Comptable {
            get {
                return ResourceManager.GetString("EditLaboratories_Group_Comptable", resourceCulture);
            }
        }
        
        public static string EditLaboratories_Group_Fournisseur {
            get {
                return ResourceManager.GetString("EditLaboratories_Group_Fournisseur", resourceCulture);
            }
        }
        
        public static string EditLaboratories_Group_General {
            get {
                return ResourceManager.GetString("EditLaboratories_Group_General", resourceCulture);
            }
        }
        
        public static string EditLaboratories_HeaderTabItem_Comptabilite {
            get {
                return ResourceManager.GetString("EditLaboratories_HeaderTabItem_Comptabilite", resourceCulture);
            }
        }
        
        public static string EditLaboratories_HeaderTabItem_Contacts {
            get {
                return ResourceManager.GetString("EditLaboratories_HeaderTabItem_Contacts", resourceCulture);
            }
        }
        
        public static string EditLaboratories_HeaderTabItem_Fichiers {
            get {
                return ResourceManager.GetString("EditLaboratories_HeaderTabItem_Fichiers", resourceCulture);
            }
        }
        
        public static string EditLaboratories_HeaderTabItem_General {
            get {
                return ResourceManager.GetString("EditLaboratories_HeaderTabItem_General", resourceCulture);
            }
        }
        
        public static string EditLaboratories_HeaderTabItem_Suivi_Commercial {
            get {
                return ResourceManager.GetString("EditLaboratories_HeaderTabItem_Suivi_Commercial", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesBloque {
            get {
                return ResourceManager.GetString("EditLaboratoriesBloque", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode_NAF {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode_NAF", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode_NAF_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode_NAF_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode_NIC {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode_NIC", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode_NIC_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode_NIC_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCode_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesCode_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesCommentaire_Enlevement {
            get {
                return ResourceManager.GetString("EditLaboratoriesCommentaire_Enlevement", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesDate_Debut_Fermeture {
            get {
                return ResourceManager.GetString("EditLaboratoriesDate_Debut_Fermeture", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesDate_Fin_Fermeture {
            get {
                return ResourceManager.GetString("EditLaboratoriesDate_Fin_Fermeture", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesDelai_Reglement {
            get {
                return ResourceManager.GetString("EditLaboratoriesDelai_Reglement", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesEmail {
            get {
                return ResourceManager.GetString("EditLaboratoriesEmail", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesEmail_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesEmail_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesEscompte {
            get {
                return ResourceManager.GetString("EditLaboratoriesEscompte", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesEtat_Entreprise {
            get {
                return ResourceManager.GetString("EditLaboratoriesEtat_Entreprise", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesFax {
            get {
                return ResourceManager.GetString("EditLaboratoriesFax", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesFax_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesFax_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesID_Europeen {
            get {
                return ResourceManager.GetString("EditLaboratoriesID_Europeen", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesID_Europeen_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesID_Europeen_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesIncoterm {
            get {
                return ResourceManager.GetString("EditLaboratoriesIncoterm", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesMode_Reglement {
            get {
                return ResourceManager.GetString("EditLaboratoriesMode_Reglement", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesRaison_Sociale {
            get {
                return ResourceManager.GetString("EditLaboratoriesRaison_Sociale", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesRaison_Sociale_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesRaison_Sociale_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesSecteur {
            get {
                return ResourceManager.GetString("EditLaboratoriesSecteur", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesSIREN {
            get {
                return ResourceManager.GetString("EditLaboratoriesSIREN", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesSIREN_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesSIREN_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesSite_Internet {
            get {
                return ResourceManager.GetString("EditLaboratoriesSite_Internet", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesSite_Internet_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesSite_Internet_Watermark", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesStatut {
            get {
                return ResourceManager.GetString("EditLaboratoriesStatut", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesTelephone {
            get {
                return ResourceManager.GetString("EditLaboratoriesTelephone", resourceCulture);
            }
        }
        
        public static string EditLaboratoriesTelephone_Watermark {
            get {
                return ResourceManager.GetString("EditLaboratoriesTelephone_Watermark", resourceCulture);
            }
        }
        
        public static string EditMonDepot_Libelle {
            get {
                return ResourceManager.GetString("EditMonDepot_Libelle", resourceCulture);
            }
        }
        
        public static string EditOrdre_Transport_Group_Adresse_Arrivee {
            get {
                return ResourceManager.GetString("EditOrdre_Transport_Group_Adresse_Arrivee", resourceCulture);
            }
        }
        
        public static string EditOrdre_Transport_Group_Adresse_Depart {
            get {
                return ResourceManager.GetString("EditOrdre_Transport_Group_Adresse_Depart", resourceCulture);
            }
        }
        
        public static string EditPreparation_ContenuPageTitleCreate {
            get {
                return ResourceManager.GetString("EditPreparation_ContenuPageTitleCreate", resourceCulture);
            }
        }
        
        public static string EditPreparation_ContenuPageTitleUpdate {
            get {
                return ResourceManager.GetString("EditPreparation_ContenuPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string EditPreparation_Contenus {
            get {
                return ResourceManager.GetString("EditPreparation_Contenus", resourceCulture);
            }
        }
        
        public static string EditPreparationPageTitleCreate {
            get {
                return ResourceManager.GetString("EditPreparationPageTitleCreate", resourceCulture);
            }
        }
        
        public static string EditPreparationPageTitleUpdate {
            get {
                return ResourceManager.GetString("EditPreparationPageTitleUpdate", resourceCulture);
            }
        }
        
        public static string EditReception_Contenus {
            get {
                return ResourceManager.GetString("EditReception_Contenus", resourceCulture);
            }
        }
        
        public static string EditRemise_Lissage {
            get {
                return ResourceManager.GetString("EditRemise_Lissage", resourceCulture);
            }
        }
        
        public static string EditRemise_Volume_Logistique {
            get {
                return ResourceManager.GetString("EditRemise_Volume_Logistique", resourceCulture);
            }
        }
        
        public static string EditRoomsDepot {
            get {
                return ResourceManager.GetString("EditRoomsDepot", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_Developper {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_Developper", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_Historique_Prix_Achat {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_Historique_Prix_Achat", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_Historique_Prix_Achat_Industrie {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_Historique_Prix_Achat_Industrie", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_ImportPrixAchat {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_ImportPrixAchat", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_Recalcul {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_Recalcul", resourceCulture);
            }
        }
        
        public static string EditSellingContract_Bouton_Reduire {
            get {
                return ResourceManager.GetString("EditSellingContract_Bouton_Reduire", resourceCulture);
            }
        }
        
        public static string EditSellingContractContrat_Lie {
            get {
                return ResourceManager.GetString("EditSellingContractContrat_Lie", resourceCulture);
            }
        }
        
        public static string EditSellingContractLibelle_Tranche_Combo1 {
            get {
                return ResourceManager.GetString("EditSellingContractLibelle_Tranche_Combo1", resourceCulture);
            }
        }
        
        public static string EditSellingContractLibelle_Tranche_Combo2 {
            get {
                return ResourceManager.GetString("EditSellingContractLibelle_Tranche_Combo2", resourceCulture);
            }
        }
        
        public static string EditSellingContractLibelle_Tranche_Combo3 {
            get {
                return ResourceManager.GetString("EditSellingContractLibelle_Tranche_Combo3", resourceCulture);
            }
        }
        
        public static string EditSellingContractLibelle_Tranche_Watermark {
            get {
                return ResourceManager.GetString("EditSellingContractLibelle_Tranche_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplier_Group_Adresses {
            get {
                return ResourceManager.GetString("EditSupplier_Group_Adresses", resourceCulture);
            }
        }
        
        public static string EditSupplier_Group_Comptable {
            get {
                return ResourceManager.GetString("EditSupplier_Group_Comptable", resourceCulture);
            }
        }
        
        public static string EditSupplier_Group_Fournisseur {
            get {
                return ResourceManager.GetString("EditSupplier_Group_Fournisseur", resourceCulture);
            }
        }
        
        public static string EditSupplier_Group_General {
            get {
                return ResourceManager.GetString("EditSupplier_Group_General", resourceCulture);
            }
        }
        
        public static string EditSupplier_HeaderTabItem_Comptabilite {
            get {
                return ResourceManager.GetString("EditSupplier_HeaderTabItem_Comptabilite", resourceCulture);
            }
        }
        
        public static string EditSupplier_HeaderTabItem_Contacts {
            get {
                return ResourceManager.GetString("EditSupplier_HeaderTabItem_Contacts", resourceCulture);
            }
        }
        
        public static string EditSupplier_HeaderTabItem_Fichiers {
            get {
                return ResourceManager.GetString("EditSupplier_HeaderTabItem_Fichiers", resourceCulture);
            }
        }
        
        public static string EditSupplier_HeaderTabItem_General {
            get {
                return ResourceManager.GetString("EditSupplier_HeaderTabItem_General", resourceCulture);
            }
        }
        
        public static string EditSupplier_HeaderTabItem_Suivi_Commercial {
            get {
                return ResourceManager.GetString("EditSupplier_HeaderTabItem_Suivi_Commercial", resourceCulture);
            }
        }
        
        public static string EditSupplierBloque {
            get {
                return ResourceManager.GetString("EditSupplierBloque", resourceCulture);
            }
        }
        
        public static string EditSupplierCode_NAF {
            get {
                return ResourceManager.GetString("EditSupplierCode_NAF", resourceCulture);
            }
        }
        
        public static string EditSupplierCode_NAF_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierCode_NAF_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierCode_NIC {
            get {
                return ResourceManager.GetString("EditSupplierCode_NIC", resourceCulture);
            }
        }
        
        public static string EditSupplierCode_NIC_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierCode_NIC_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierCompte_Payeur {
            get {
                return ResourceManager.GetString("EditSupplierCompte_Payeur", resourceCulture);
            }
        }
        
        public static string EditSupplierDelai_Reglement {
            get {
                return ResourceManager.GetString("EditSupplierDelai_Reglement", resourceCulture);
            }
        }
        
        public static string EditSupplierDeliveryCommande_Fournisseur {
            get {
                return ResourceManager.GetString("EditSupplierDeliveryCommande_Fournisseur", resourceCulture);
            }
        }
        
        public static string EditSupplierDeliveryContrat {
            get {
                return ResourceManager.GetString("EditSupplierDeliveryContrat", resourceCulture);
            }
        }
        
        public static string EditSupplierDeliveryContrat1 {
            get {
                return ResourceManager.GetString("EditSupplierDeliveryContrat1", resourceCulture);
            }
        }
        
        public static string EditSupplierDeliveryTotal {
            get {
                return ResourceManager.GetString("EditSupplierDeliveryTotal", resourceCulture);
            }
        }
        
        public static string EditSupplierEmail {
            get {
                return ResourceManager.GetString("EditSupplierEmail", resourceCulture);
            }
        }
        
        public static string EditSupplierEmail_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierEmail_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierEscompte {
            get {
                return ResourceManager.GetString("EditSupplierEscompte", resourceCulture);
            }
        }
        
        public static string EditSupplierEtat_Entreprise {
            get {
                return ResourceManager.GetString("EditSupplierEtat_Entreprise", resourceCulture);
            }
        }
        
        public static string EditSupplierFax {
            get {
                return ResourceManager.GetString("EditSupplierFax", resourceCulture);
            }
        }
        
        public static string EditSupplierFax_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierFax_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierID_Europeen {
            get {
                return ResourceManager.GetString("EditSupplierID_Europeen", resourceCulture);
            }
        }
        
        public static string EditSupplierID_Europeen_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierID_Europeen_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierInvoice_Group_General1 {
            get {
                return ResourceManager.GetString("EditSupplierInvoice_Group_General1", resourceCulture);
            }
        }
        
        public static string EditSupplierMode_Reglement {
            get {
                return ResourceManager.GetString("EditSupplierMode_Reglement", resourceCulture);
            }
        }
        
        public static string EditSupplierOrder_HeaderTabItem_General1 {
            get {
                return ResourceManager.GetString("EditSupplierOrder_HeaderTabItem_General1", resourceCulture);
            }
        }
        
        public static string EditSupplierOrderContrat {
            get {
                return ResourceManager.GetString("EditSupplierOrderContrat", resourceCulture);
            }
        }
        
        public static string EditSupplierRaison_Sociale {
            get {
                return ResourceManager.GetString("EditSupplierRaison_Sociale", resourceCulture);
            }
        }
        
        public static string EditSupplierRaison_Sociale_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierRaison_Sociale_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierSecteur {
            get {
                return ResourceManager.GetString("EditSupplierSecteur", resourceCulture);
            }
        }
        
        public static string EditSupplierSIREN {
            get {
                return ResourceManager.GetString("EditSupplierSIREN", resourceCulture);
            }
        }
        
        public static string EditSupplierSIREN_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierSIREN_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierSite_Internet {
            get {
                return ResourceManager.GetString("EditSupplierSite_Internet", resourceCulture);
            }
        }
        
        public static string EditSupplierSite_Internet_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierSite_Internet_Watermark", resourceCulture);
            }
        }
        
        public static string EditSupplierStatut {
            get {
                return ResourceManager.GetString("EditSupplierStatut", resourceCulture);
            }
        }
        
        public static string EditSupplierTelephone {
            get {
                return ResourceManager.GetString("EditSupplierTelephone", resourceCulture);
            }
        }
        
        public static string EditSupplierTelephone_Watermark {
            get {
                return ResourceManager.GetString("EditSupplierTelephone_Watermark", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Adresse_Depot {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Adresse_Depot", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Code_Article {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Code_Article", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Depot {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Depot", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_DLUO {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_DLUO", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Libelle {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Libelle", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Lot {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Lot", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Nbre_Colis {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Nbre_Colis", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Palette {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Palette", resourceCulture);
            }
        }
        
        public static string EditTablette_Etiquette_Poid {
            get {
                return ResourceManager.GetString("EditTablette_Etiquette_Poid", resourceCulture);
            }
        }
        
        public static string EditTablette_Inventaire_Emplacement {
            get {
                return ResourceManager.GetString("EditTablette_Inventaire_Emplacement", resourceCulture);
            }
        }
        
        public static string EditTablette_Inventaire_InventaireChoice {
            get {
                return ResourceManager.GetString("EditTablette_Inventaire_InventaireChoice", resourceCulture);
            }
        }
        
        public static string EditTablette_Inventaire_Palette {
            get {
                return ResourceManager.GetString("EditTablette_Inventaire_Palette", resourceCulture);
            }
        }
        
        public static string EditTablette_Inventaire_Quantite {
            get {
                return ResourceManager.GetString("EditTablette_Inventaire_Quantite", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Depot_Actuel {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Depot_Actuel", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Depot_Arrivee {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Depot_Arrivee", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Emplacement_Actuel {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Emplacement_Actuel", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Emplacement_Arrivee {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Emplacement_Arrivee", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Palette {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Palette", resourceCulture);
            }
        }
        
        public static string EditTablette_Mouvement_Type_Mouvement {
            get {
                return ResourceManager.GetString("EditTablette_Mouvement_Type_Mouvement", resourceCulture);
            }
        }
        
        public static string EditTablette_Preparation_Commande_Client {
            get {
                return ResourceManager.GetString("EditTablette_Preparation_Commande_Client", resourceCulture);
            }
        }
        
        public static string EditTablette_Preparation_Date {
            get {
                return ResourceManager.GetString("EditTablette_Preparation_Date", resourceCulture);
            }
        }
        
        public static string EditTablette_Reception {
            get {
                return ResourceManager.GetString("EditTablette_Reception", resourceCulture);
            }
        }
        
        public static string EditTablette_Reception_Commande_Fournisseur {
            get {
                return ResourceManager.GetString("EditTablette_Reception_Commande_Fournisseur", resourceCulture);
            }
        }
        
        public static string EditTablette_Retour_Client_Avoir_Client {
            get {
                return ResourceManager.GetString("EditTablette_Retour_Client_Avoir_Client", resourceCulture);
            }
        }
        
        public static string EditTablette_Retour_Client_Client {
            get {
                return ResourceManager.GetString("EditTablette_Retour_Client_Client", resourceCulture);
            }
        }
        
        public static string EditTablette_Retour_Client_Date_Retour {
            get {
                return ResourceManager.GetString("EditTablette_Retour_Client_Date_Retour", resourceCulture);
            }
        }
        
        public static string EditTransportPriceArrivee {
            get {
                return ResourceManager.GetString("EditTransportPriceArrivee", resourceCulture);
            }
        }
        
        public static string EditTransportPriceDepart {
            get {
                return ResourceManager.GetString("EditTransportPriceDepart", resourceCulture);
            }
        }
        
        public static string EditTransportPriceNombre_Palette {
            get {
                return ResourceManager.GetString("EditTransportPriceNombre_Palette", resourceCulture);
            }
        }
        
        public static string EditTransportPricePrix {
            get {
                return ResourceManager.GetString("EditTransportPricePrix", resourceCulture);
            }
        }
        
        public static string EditTransportsOrders_Adresse_Arrivee {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Adresse_Arrivee", resourceCulture);
            }
        }
        
        public static string EditTransportsOrders_Adresse_Depart {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Adresse_Depart", resourceCulture);
            }
        }
        
        public static string EditTransportsOrders_Commentaire {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Commentaire", resourceCulture);
            }
        }
        
        public static string EditTransportsOrders_Commentaire_Enlevement {
            get {
                return ResourceManager.GetString("EditTransportsOrders_Commentaire_Enlevement", resourceCulture);
            }
        }
    }
}
