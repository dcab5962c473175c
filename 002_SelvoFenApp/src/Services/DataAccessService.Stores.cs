/*
 * Exposes a get-only property for each cloud data store class, and each property returns the Value
 * of a member with the same name plus an Instance suffix. No property here holds state of its own
 * or has a setter. Whatever object that member's Value gives back is passed straight to the caller
 * on every read, with nothing added or checked in between. Adding a store means adding both a
 * property like these and its matching Instance member.
 */
using Akavache;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {

        /// <summary>
        /// Each property is expression-bodied, so Value is read again on every access rather than
        /// captured once. A caller that stores the returned object keeps that exact object even if
        /// a later read would return another.
        /// </summary>
        public Super_BudgetDataStoreCloud Super_BudgetDataStore => Super_BudgetDataStoreCloudInstance.Value;

        /// <summary>
        /// The property type is the concrete ...DataStoreCloud class, not an abstraction. Code
        /// reading this property compiles against that class, so changing which store class is
        /// returned means changing this declared type and its callers together.
        /// </summary>
        public GammeDataStoreCloud GammeDataStore => GammeDataStoreCloudInstance.Value;

        public Type_RemiseDataStoreCloud Type_RemiseDataStore => Type_RemiseDataStoreCloudInstance.Value;

        public Type_BudgetDataStoreCloud Type_BudgetDataStore => Type_BudgetDataStoreCloudInstance.Value;

        public Type_Paiement_BudgetDataStoreCloud Type_Paiement_BudgetDataStore => Type_Paiement_BudgetDataStoreCloudInstance.Value;

        public Ordre_Transport_Type_PaletteDataStoreCloud Ordre_Transport_Type_PaletteDataStore => Ordre_Transport_Type_PaletteDataStoreCloudInstance.Value;

        public Type_Plan_ControleDataStoreCloud Type_Plan_ControleDataStore => Type_Plan_ControleDataStoreCloudInstance.Value;

        public Veille_SanitaireDataStoreCloud Veille_SanitaireDataStore => Veille_SanitaireDataStoreCloudInstance.Value;

        public Veille_ReglementaireDataStoreCloud Veille_ReglementaireDataStore => Veille_ReglementaireDataStoreCloudInstance.Value;

        public Plan_ControleDataStoreCloud Plan_ControleDataStore => Plan_ControleDataStoreCloudInstance.Value;

        public Bulletin_AnalyseDataStoreCloud Bulletin_AnalyseDataStore => Bulletin_AnalyseDataStoreCloudInstance.Value;

        public Amelioration_ContinueDataStoreCloud Amelioration_ContinueDataStore => Amelioration_ContinueDataStoreCloudInstance.Value;

        public Type_FAFDataStoreCloud Type_FAFDataStore => Type_FAFDataStoreCloudInstance.Value;

        public Type_Cout_SupplementaireDataStoreCloud Type_Cout_SupplementaireDataStore => Type_Cout_SupplementaireDataStoreCloudInstance.Value;

        public TrancheDataStoreCloud TrancheDataStore => TrancheDataStoreCloudInstance.Value;

        public FAFDataStoreCloud FAFDataStore => FAFDataStoreCloudInstance.Value;

        public Commentaire_ArticleDataStoreCloud Commentaire_ArticleDataStore => Commentaire_ArticleDataStoreCloudInstance.Value;

        public Commentaire_Article_Commande_FournisseurDataStoreCloud Commentaire_Article_Commande_FournisseurDataStore => Commentaire_Article_Commande_FournisseurDataStoreCloudInstance.Value;

        public FAF_ArticleDataStoreCloud FAF_ArticleDataStore => FAF_ArticleDataStoreCloudInstance.Value;

        public Cout_SupplementaireDataStoreCloud Cout_SupplementaireDataStore => Cout_SupplementaireDataStoreCloudInstance.Value;

        public ConteneurDataStoreCloud ConteneurDataStore => ConteneurDataStoreCloudInstance.Value;

        public Detail_ConteneurDataStoreCloud Detail_ConteneurDataStore => Detail_ConteneurDataStoreCloudInstance.Value;

        public Facture_Transitaire_ConteneurDataStoreCloud Facture_Transitaire_ConteneurDataStore => Facture_Transitaire_ConteneurDataStoreCloudInstance.Value;

        public Budget_ArticleDataStoreCloud Budget_ArticleDataStore => Budget_ArticleDataStoreCloudInstance.Value;

        public Commande_Type_PaletteDataStoreCloud Commande_Type_PaletteDataStore => Commande_Type_PaletteDataStoreCloudInstance.Value;

        public Type_ConditionnementDataStoreCloud Type_ConditionnementDataStore => Type_ConditionnementDataStoreCloudInstance.Value;

        public Type_Mouvement_InterneDataStoreCloud Type_Mouvement_InterneDataStore => Type_Mouvement_InterneDataStoreCloudInstance.Value;

        /// <summary>
        /// The Vue_ names follow the same rule as the rest: the property name plus "Cloud" gives
        /// the type, and plus "CloudInstance" gives the member read. A property whose backing
        /// member is renamed without it stops compiling.
        /// </summary>
        public Vue_Palette_Calcul_SoldeDataStoreCloud Vue_Palette_Calcul_SoldeDataStore => Vue_Palette_Calcul_SoldeDataStoreCloudInstance.Value;

        public Vue_Adresse_Depot_LibreDataStoreCloud Vue_Adresse_Depot_LibreDataStore => Vue_Adresse_Depot_LibreDataStoreCloudInstance.Value;

        public Vue_Historique_Prix_Achat_ArticleDataStoreCloud Vue_Historique_Prix_Achat_ArticleDataStore => Vue_Historique_Prix_Achat_ArticleDataStoreCloudInstance.Value;

        public Article_ArticleDataStoreCloud Article_ArticleDataStore => Article_ArticleDataStoreCloudInstance.Value;

        public Client_ArticleDataStoreCloud Client_ArticleDataStore => Client_ArticleDataStoreCloudInstance.Value;

        public Client_Article_RHDDataStoreCloud Client_Article_RHDDataStore => Client_Article_RHDDataStoreCloudInstance.Value;

        public CPVDataStoreCloud CPVDataStore => CPVDataStoreCloudInstance.Value;

        public CPV_ClientDataStoreCloud CPV_ClientDataStore => CPV_ClientDataStoreCloudInstance.Value;

        public CPV_ArticleDataStoreCloud CPV_ArticleDataStore => CPV_ArticleDataStoreCloudInstance.Value;

        public Promo_Fournisseur_CascadeDataStoreCloud Promo_Fournisseur_CascadeDataStore => Promo_Fournisseur_CascadeDataStoreCloudInstance.Value;

        public Promo_Fournisseur_Cascade_ArticleDataStoreCloud Promo_Fournisseur_Cascade_ArticleDataStore => Promo_Fournisseur_Cascade_ArticleDataStoreCloudInstance.Value;

        /// <summary>
        /// As get-only properties, none of these stores can be replaced through DataAccessService.
        /// Any substitution, for example in a test, has to happen on the Instance member that the
        /// property reads.
        /// </summary>
        public RFADataStoreCloud RFADataStore => RFADataStoreCloudInstance.Value;
        public RFA_ClientDataStoreCloud RFA_ClientDataStore => RFA_ClientDataStoreCloudInstance.Value;

        public RFA_Client_ExclusDataStoreCloud RFA_Client_ExclusDataStore => RFA_Client_ExclusDataStoreCloudInstance.Value;

        public Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud Reservation_Quantite_Detail_Contrat_VenteDataStore => Reservation_Quantite_Detail_Contrat_VenteDataStoreCloudInstance.Value;

        public Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud Commentaire_Article_Commande_Fournisseur_ClientDataStore => Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloudInstance.Value;

        public RFA_ArticleDataStoreCloud RFA_ArticleDataStore => RFA_ArticleDataStoreCloudInstance.Value;

        public Gamme_Ristourne_ArticleDataStoreCloud Gamme_Ristourne_ArticleDataStore => Gamme_Ristourne_ArticleDataStoreCloudInstance.Value;

        public RFA_Gamme_RistourneDataStoreCloud RFA_Gamme_RistourneDataStore => RFA_Gamme_RistourneDataStoreCloudInstance.Value;

        public RFA_Gamme_Ristourne_ExcluesDataStoreCloud RFA_Gamme_Ristourne_ExcluesDataStore => RFA_Gamme_Ristourne_ExcluesDataStoreCloudInstance.Value;

        public Ristourne_FournisseurDataStoreCloud Ristourne_FournisseurDataStore => Ristourne_FournisseurDataStoreCloudInstance.Value;

        public Ristourne_Fournisseur_ClientDataStoreCloud Ristourne_Fournisseur_ClientDataStore => Ristourne_Fournisseur_ClientDataStoreCloudInstance.Value;

        public Ristourne_Fournisseur_ArticleDataStoreCloud Ristourne_Fournisseur_ArticleDataStore => Ristourne_Fournisseur_ArticleDataStoreCloudInstance.Value;

        public PromoDataStoreCloud PromoDataStore => PromoDataStoreCloudInstance.Value;

        public Promo_ClientDataStoreCloud Promo_ClientDataStore => Promo_ClientDataStoreCloudInstance.Value;

        public Promo_FournisseurDataStoreCloud Promo_FournisseurDataStore => Promo_FournisseurDataStoreCloudInstance.Value;

        public Promo_ArticleDataStoreCloud Promo_ArticleDataStore => Promo_ArticleDataStoreCloudInstance.Value;

        public Sous_Categorie_IndependanteDataStoreCloud Sous_Categorie_IndependanteDataStore => Sous_Categorie_IndependanteDataStoreCloudInstance.Value;

        public TicketDataStoreCloud TicketDataStore => TicketDataStoreCloudInstance.Value;

        public Type_TicketDataStoreCloud Type_TicketDataStore => Type_TicketDataStoreCloudInstance.Value;

        public Type_ClientDataStoreCloud Type_ClientDataStore => Type_ClientDataStoreCloudInstance.Value;

        public Utilisateur_Type_TicketDataStoreCloud Utilisateur_Type_TicketDataStore => Utilisateur_Type_TicketDataStoreCloudInstance.Value;

        public Contrat_DateDataStoreCloud Contrat_DateDataStore => Contrat_DateDataStoreCloudInstance.Value;

        public Contrat_Date_ClientDataStoreCloud Contrat_Date_ClientDataStore => Contrat_Date_ClientDataStoreCloudInstance.Value;

        public Contrat_Date_ArticleDataStoreCloud Contrat_Date_ArticleDataStore => Contrat_Date_ArticleDataStoreCloudInstance.Value;

        public Reclamation_ContenuDataStoreCloud Reclamation_ContenuDataStore => Reclamation_ContenuDataStoreCloudInstance.Value;

        public ReclamationDataStoreCloud ReclamationDataStore => ReclamationDataStoreCloudInstance.Value;

        public Sous_Categorie_AvoirDataStoreCloud Sous_Categorie_AvoirDataStore => Sous_Categorie_AvoirDataStoreCloudInstance.Value;

    /// <summary>
    /// The leading whitespace on this declaration has no effect on its meaning. It behaves exactly
    /// like its neighbours, reading Commission_MOMDataStoreCloudInstance.Value on each access.
    /// </summary>
    public Commission_MOMDataStoreCloud Commission_MOMDataStore => Commission_MOMDataStoreCloudInstance.Value;

        public Commission_MOM_ClientDataStoreCloud Commission_MOM_ClientDataStore => Commission_MOM_ClientDataStoreCloudInstance.Value;

        public Super_Budget_BudgetDataStoreCloud Super_Budget_BudgetDataStore => Super_Budget_BudgetDataStoreCloudInstance.Value;

        public Enveloppe_Dollar_Facture_FournisseurDataStoreCloud Enveloppe_Dollar_Facture_FournisseurDataStore => Enveloppe_Dollar_Facture_FournisseurDataStoreCloudInstance.Value;

        public Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud Enveloppe_Dollar_Avoir_FournisseurDataStore => Enveloppe_Dollar_Avoir_FournisseurDataStoreCloudInstance.Value;

        public Enveloppe_DollarDataStoreCloud Enveloppe_DollarDataStore => Enveloppe_DollarDataStoreCloudInstance.Value;

        public Reservation_DollarDataStoreCloud Reservation_DollarDataStore => Reservation_DollarDataStoreCloudInstance.Value;

        public Deblocage_Financier_EnveloppeDataStoreCloud Deblocage_Financier_EnveloppeDataStore => Deblocage_Financier_EnveloppeDataStoreCloudInstance.Value;

        public Assignation_TicketDataStoreCloud Assignation_TicketDataStore => Assignation_TicketDataStoreCloudInstance.Value;

        public Statut_TicketDataStoreCloud Statut_TicketDataStore => Statut_TicketDataStoreCloudInstance.Value;

        public CHATDataStoreCloud CHATDataStore => CHATDataStoreCloudInstance.Value;

        public FILE_LAPSDataStoreCloud FILE_LAPSDataStore => FILE_LAPSDataStoreCloudInstance.Value;

        public SUIVI_LAPSDataStoreCloud SUIVI_LAPSDataStore => SUIVI_LAPSDataStoreCloudInstance.Value;

        public NotificationDataStoreCloud NotificationDataStore => NotificationDataStoreCloudInstance.Value;

        public Entreprise_EvaluationDataStoreCloud Entreprise_EvaluationDataStore => Entreprise_EvaluationDataStoreCloudInstance.Value;

        public Secteur_PrestataireDataStoreCloud Secteur_PrestataireDataStore => Secteur_PrestataireDataStoreCloudInstance.Value;

        public PrestataireDataStoreCloud PrestataireDataStore => PrestataireDataStoreCloudInstance.Value;

        public Palette_ReservationDataStoreCloud Palette_ReservationDataStore => Palette_ReservationDataStoreCloudInstance.Value;

        public Palette_Reservation_ClientDataStoreCloud Palette_Reservation_ClientDataStore => Palette_Reservation_ClientDataStoreCloudInstance.Value;

        public Palette_Reservation_PaletteDataStoreCloud Palette_Reservation_PaletteDataStore => Palette_Reservation_PaletteDataStoreCloudInstance.Value;

        /// <summary>
        /// LastSaveDataStore and LastSaveHistoryDataStore are separate properties backed by
        /// separate Instance members. A read of one never goes through the other, so each can
        /// return a different object.
        /// </summary>
        public LastSaveDataStoreCloud LastSaveDataStore => LastSaveDataStoreCloudInstance.Value;

        public Materiel_EntrepriseDataStoreCloud Materiel_EntrepriseDataStore => Materiel_EntrepriseDataStoreCloudInstance.Value;

        public Contrat_PrestataireDataStoreCloud Contrat_PrestataireDataStore => Contrat_PrestataireDataStoreCloudInstance.Value;

        public Visite_PrestataireDataStoreCloud Visite_PrestataireDataStore => Visite_PrestataireDataStoreCloudInstance.Value;

        public Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud Contrat_Prestataire_Materiel_EntrepriseDataStore => Contrat_Prestataire_Materiel_EntrepriseDataStoreCloudInstance.Value;

        public Periode_Contrat_PrestataireDataStoreCloud Periode_Contrat_PrestataireDataStore => Periode_Contrat_PrestataireDataStoreCloudInstance.Value;

        public ComAchatDataStoreCloud ComAchatDataStore => ComAchatDataStoreCloudInstance.Value;

        public ComAchat_SalarieDataStoreCloud ComAchat_SalarieDataStore => ComAchat_SalarieDataStoreCloudInstance.Value;

        public ComAchat_ContenuDataStoreCloud ComAchat_ContenuDataStore => ComAchat_ContenuDataStoreCloudInstance.Value;

        public TDB_CommerceDataStoreCloud TDB_CommerceDataStore => TDB_CommerceDataStoreCloudInstance.Value;

        public TDB_DirectionDataStoreCloud TDB_DirectionDataStore => TDB_DirectionDataStoreCloudInstance.Value;

        public TDB_Stockage_TemporaryDataStoreCloud TDB_Stockage_TemporaryDataStore => TDB_Stockage_TemporaryDataStoreCloudInstance.Value;

        public MailToSendDataStoreCloud MailToSendDataStore => MailToSendDataStoreCloudInstance.Value;

        public Reservation_CampagneDataStoreCloud Reservation_CampagneDataStore => Reservation_CampagneDataStoreCloudInstance.Value;

        public Reservation_QuantiteDataStoreCloud Reservation_QuantiteDataStore => Reservation_QuantiteDataStoreCloudInstance.Value;

        public Veille_Sanitaire_FournisseurDataStoreCloud Veille_Sanitaire_FournisseurDataStore => Veille_Sanitaire_FournisseurDataStoreCloudInstance.Value;

        public Veille_Reglementaire_FournisseurDataStoreCloud Veille_Reglementaire_FournisseurDataStore => Veille_Reglementaire_FournisseurDataStoreCloudInstance.Value;

        public Validation_EtiquetteDataStoreCloud Validation_EtiquetteDataStore => Validation_EtiquetteDataStoreCloudInstance.Value;

        public Validation_Etiquette_Controle_DetailDataStoreCloud Validation_Etiquette_Controle_DetailDataStore => Validation_Etiquette_Controle_DetailDataStoreCloudInstance.Value;

        public LastSaveHistoryDataStoreCloud LastSaveHistoryDataStore => LastSaveHistoryDataStoreCloudInstance.Value;

        public Caracteristique_Physico_ChimiqueDataStoreCloud Caracteristique_Physico_ChimiqueDataStore => Caracteristique_Physico_ChimiqueDataStoreCloudInstance.Value;

        public ContaminantDataStoreCloud ContaminantDataStore => ContaminantDataStoreCloudInstance.Value;

        public Categorie_CaracteristiqueDataStoreCloud Categorie_CaracteristiqueDataStore => Categorie_CaracteristiqueDataStoreCloudInstance.Value;

        public CaracteristiqueDataStoreCloud CaracteristiqueDataStore => CaracteristiqueDataStoreCloudInstance.Value;

        public Article_Caracteristique_Physico_ChimiqueDataStoreCloud Article_Caracteristique_Physico_ChimiqueDataStore => Article_Caracteristique_Physico_ChimiqueDataStoreCloudInstance.Value;

        public Article_CaracteristiqueDataStoreCloud Article_CaracteristiqueDataStore => Article_CaracteristiqueDataStoreCloudInstance.Value;

        public Article_ContaminantDataStoreCloud Article_ContaminantDataStore => Article_ContaminantDataStoreCloudInstance.Value;

        public CitationDataStoreCloud CitationDataStore => CitationDataStoreCloudInstance.Value;

        public Message_AccueilDataStoreCloud Message_AccueilDataStore => Message_AccueilDataStoreCloudInstance.Value;

        public AbonnementDataStoreCloud AbonnementDataStore => AbonnementDataStoreCloudInstance.Value;

        public Regroupement_ComptableDataStoreCloud Regroupement_ComptableDataStore => Regroupement_ComptableDataStoreCloudInstance.Value;

        public Compte_ComptableDataStoreCloud Compte_ComptableDataStore => Compte_ComptableDataStoreCloudInstance.Value;

        public Abonnement_Affichage_CalendaireDataStoreCloud Abonnement_Affichage_CalendaireDataStore => Abonnement_Affichage_CalendaireDataStoreCloudInstance.Value;

        public Bilan_Affichage_CalendaireDataStoreCloud Bilan_Affichage_CalendaireDataStore => Bilan_Affichage_CalendaireDataStoreCloudInstance.Value;

        public Ticket_DemandeurDataStoreCloud Ticket_DemandeurDataStore => Ticket_DemandeurDataStoreCloudInstance.Value;

        public VisuReportTelerikDataStoreCloud VisuReportTelerikDataStore => VisuReportTelerikDataStoreCloudInstance.Value;

        public Inventaire_Historique_Ecart_LotDataStoreCloud Inventaire_Historique_Ecart_LotDataStore => Inventaire_Historique_Ecart_LotDataStoreCloudInstance.Value;

        public Inventaire_Historique_Ecart_DLUODataStoreCloud Inventaire_Historique_Ecart_DLUODataStore => Inventaire_Historique_Ecart_DLUODataStoreCloudInstance.Value;

        public Inventaire_Historique_Ecart_AdresseDataStoreCloud Inventaire_Historique_Ecart_AdresseDataStore => Inventaire_Historique_Ecart_AdresseDataStoreCloudInstance.Value;

        public Inventaire_Historique_Ecart_QuantiteDataStoreCloud Inventaire_Historique_Ecart_QuantiteDataStore => Inventaire_Historique_Ecart_QuantiteDataStoreCloudInstance.Value;

        public Inventaire_Historique_NoMoreExistDataStoreCloud Inventaire_Historique_NoMoreExistDataStore => Inventaire_Historique_NoMoreExistDataStoreCloudInstance.Value;

        public Inventaire_Historique_NewlyExistDataStoreCloud Inventaire_Historique_NewlyExistDataStore => Inventaire_Historique_NewlyExistDataStoreCloudInstance.Value;

        public Option_DollarDataStoreCloud Option_DollarDataStore => Option_DollarDataStoreCloudInstance.Value;

        public Point_De_TermeDataStoreCloud Point_De_TermeDataStore => Point_De_TermeDataStoreCloudInstance.Value;

        public Barometre_SocialDataStoreCloud Barometre_SocialDataStore => Barometre_SocialDataStoreCloudInstance.Value;

        public Client_TransporteurDataStoreCloud Client_TransporteurDataStore => Client_TransporteurDataStoreCloudInstance.Value;

        public Emballage_MateriauxDataStoreCloud Emballage_MateriauxDataStore => Emballage_MateriauxDataStoreCloudInstance.Value;

        public Nomenclature_Eco_EmballageDataStoreCloud Nomenclature_Eco_EmballageDataStore => Nomenclature_Eco_EmballageDataStoreCloudInstance.Value;

        public Fournisseur_FermetureDataStoreCloud Fournisseur_FermetureDataStore => Fournisseur_FermetureDataStoreCloudInstance.Value;

        public Palette_ItemsDataStoreCloud Palette_ItemsDataStore => Palette_ItemsDataStoreCloudInstance.Value;

        public Limite_Preparation_CadencierDataStoreCloud Limite_Preparation_CadencierDataStore => Limite_Preparation_CadencierDataStoreCloudInstance.Value;

        public Article_Emballage_MateriauxDataStoreCloud Article_Emballage_MateriauxDataStore => Article_Emballage_MateriauxDataStoreCloudInstance.Value;

        public Vue_Reception_Palette_Items_ListDataStoreCloud Vue_Reception_Palette_Items_ListDataStore => Vue_Reception_Palette_Items_ListDataStoreCloudInstance.Value;

        public Fournisseur_Fermeture_AdresseDataStoreCloud Fournisseur_Fermeture_AdresseDataStore => Fournisseur_Fermeture_AdresseDataStoreCloudInstance.Value;

        public Suivi_EtiquetteDataStoreCloud Suivi_EtiquetteDataStore => Suivi_EtiquetteDataStoreCloudInstance.Value;

        /// <summary>
        /// The lower-case names are used exactly as written. Because C# is case-sensitive, the
        /// property, its type creditsafe_requestDataStoreCloud and the member
        /// creditsafe_requestDataStoreCloudInstance must keep matching case to resolve.
        /// </summary>
        public creditsafe_requestDataStoreCloud creditsafe_requestDataStore => creditsafe_requestDataStoreCloudInstance.Value;

        /// <summary>
        /// Same pattern and case rule as the property above: ecopath_requestDataStore returns
        /// ecopath_requestDataStoreCloudInstance.Value on each read.
        /// </summary>
        public ecopath_requestDataStoreCloud ecopath_requestDataStore => ecopath_requestDataStoreCloudInstance.Value;

        public Generation_Factures_FactureDataStoreCloud Generation_Factures_FactureDataStore => Generation_Factures_FactureDataStoreCloudInstance.Value;

        public Generation_FacturesDataStoreCloud Generation_FacturesDataStore => Generation_FacturesDataStoreCloudInstance.Value;

        public Controle_PickingDataStoreCloud Controle_PickingDataStore => Controle_PickingDataStoreCloudInstance.Value;

        /// <summary>
        /// This is the last store property. A new store added below it follows the same single-line
        /// form: public type, name ending in DataStore, and a body reading the matching
        /// CloudInstance member's Value.
        /// </summary>
        public Palette_DepartDataStoreCloud Palette_DepartDataStore => Palette_DepartDataStoreCloudInstance.Value;
    }
}
