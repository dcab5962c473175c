/*
 * Provides one shared entry point, Current, and a long run of read-only store properties. Callers
 * reach data through DataAccessService.Current.SomeDataStore instead of building store objects
 * themselves. Each store getter returns the Value of its matching ...CloudInstance member and
 * holds no state of its own. Whether a store is created once or on each access depends only on
 * what that member hands back. IsMock is a flag anyone can read but only code inside the class can
 * assign.
 */
namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        /// <summary>
        /// Static entry point that caches nothing itself. Each access re-evaluates Instance.Value,
        /// so callers get exactly the object that member yields at that moment. Code that stores
        /// the result in a local or field keeps that reference even if a later read of Current
        /// would give something else.
        /// </summary>
        public static DataAccessService Current => Instance.Value;

        /// <summary>
        /// Public read, private write. Callers holding Current can test the flag, but an assignment
        /// has to come from a member of DataAccessService itself.
        /// </summary>
        public bool IsMock
        {
            // This is an auto-property with no initializer, so until some member of the class
            // assigns it, the flag reads false.
            get;
            private set;
        }

        /// <summary>
        /// Every store property below has the same shape: an expression-bodied getter, no setter,
        /// returning the Value of one backing member. For most of them that member's name is the
        /// property name followed by CloudInstance; the exceptions are noted where they occur. The
        /// getter passes on whatever Value holds, null included, without any check. DataStores.X is
        /// resolved by C# by searching outward from SelvoFen.App.Services through its enclosing
        /// namespaces.
        /// </summary>
        public DataStores.Global_RoutinesDataStoreCloud Global_RoutinesDataStore => Global_RoutinesDataStoreCloudInstance.Value;

        /// <summary>
        /// The two RFA_ stores sit side by side but are independent properties with separate
        /// backing members, so reading one never evaluates the other's Value.
        /// </summary>
        public DataStores.RFA_ProgressiveDataStoreCloud RFA_ProgressiveDataStore => RFA_ProgressiveDataStoreCloudInstance.Value;

        public DataStores.RFA_ObjectifDataStoreCloud RFA_ObjectifDataStore => RFA_ObjectifDataStoreCloudInstance.Value;

        public DataStores.Parametre_EntrepriseDataStoreCloud Parametre_EntrepriseDataStore => Parametre_EntrepriseDataStoreCloudInstance.Value;

        /// <summary>
        /// Not the same as Contrat_VenteDataStore further down. The names share a prefix, but this
        /// property has its own type and backing member, so changing one does not affect the other.
        /// </summary>
        public DataStores.Contrat_Vente_TransportDataStoreCloud Contrat_Vente_TransportDataStore => Contrat_Vente_TransportDataStoreCloudInstance.Value;

        public DataStores.Adresse_DepotDataStoreCloud Adresse_DepotDataStore => Adresse_DepotDataStoreCloudInstance.Value;

        public DataStores.AnalyseDataStoreCloud AnalyseDataStore => AnalyseDataStoreCloudInstance.Value;

        /// <summary>
        /// Expedition_Fournisseur and Expedition_Fournisseur_Contenu are separate stores. Code that
        /// needs both must read both properties, because nothing here links one to the other.
        /// </summary>
        public DataStores.Expedition_FournisseurDataStoreCloud Expedition_FournisseurDataStore => Expedition_FournisseurDataStoreCloudInstance.Value;

        public DataStores.Expedition_Fournisseur_ContenuDataStoreCloud Expedition_Fournisseur_ContenuDataStore => Expedition_Fournisseur_ContenuDataStoreCloudInstance.Value;

        public DataStores.Tracabilite_Dossier_EventDataStoreCloud Tracabilite_Dossier_EventDataStore => Tracabilite_Dossier_EventDataStoreCloudInstance.Value;

        /// <summary>
        /// Same pass-through pattern. Each read of SexDataStore re-reads
        /// SexDataStoreCloudInstance.Value.
        /// </summary>
        public DataStores.SexDataStoreCloud SexDataStore => SexDataStoreCloudInstance.Value;

        public DataStores.Gamme_RistourneDataStoreCloud Gamme_RistourneDataStore => Gamme_RistourneDataStoreCloudInstance.Value;

        public DataStores.Objectif_CommerciauxDataStoreCloud Objectif_CommerciauxDataStore => Objectif_CommerciauxDataStoreCloudInstance.Value;

        public DataStores.Routines_LogsDataStoreCloud Routines_LogsDataStore => Routines_LogsDataStoreCloudInstance.Value;

        /// <summary>
        /// Each store is exposed under its full underscored name. Callers must match it exactly,
        /// since C# member lookup is case- and character-sensitive.
        /// </summary>
        public DataStores.Date_Blocage_Factures_AchatDataStoreCloud Date_Blocage_Factures_AchatDataStore => Date_Blocage_Factures_AchatDataStoreCloudInstance.Value;

        /// <summary>
        /// The four Formation-related stores that follow, together with Domaine_Formation and
        /// Etat_Formation, are listed next to each other. Each is still its own property with its
        /// own backing member.
        /// </summary>
        public DataStores.Domaine_FormationDataStoreCloud Domaine_FormationDataStore => Domaine_FormationDataStoreCloudInstance.Value;

        public DataStores.Etat_FormationDataStoreCloud Etat_FormationDataStore => Etat_FormationDataStoreCloudInstance.Value;

        public DataStores.FormationDataStoreCloud FormationDataStore => FormationDataStoreCloudInstance.Value;

        public DataStores.Formation_DemandeursDataStoreCloud Formation_DemandeursDataStore => Formation_DemandeursDataStoreCloudInstance.Value;

        public DataStores.Formation_ParticipantsDataStoreCloud Formation_ParticipantsDataStore => Formation_ParticipantsDataStoreCloudInstance.Value;

        public DataStores.Raison_MAJ_FTDataStoreCloud Raison_MAJ_FTDataStore => Raison_MAJ_FTDataStoreCloudInstance.Value;

        /// <summary>
        /// The name is used as it stands. The getter only forwards
        /// MOM_Numero_Ligne_SSCCDataStoreCloudInstance.Value.
        /// </summary>
        public DataStores.MOM_Numero_Ligne_SSCCDataStoreCloud MOM_Numero_Ligne_SSCCDataStore => MOM_Numero_Ligne_SSCCDataStoreCloudInstance.Value;

        public DataStores.Categorie_AvoirDataStoreCloud Categorie_AvoirDataStore => Categorie_AvoirDataStoreCloudInstance.Value;

        public DataStores.Categorie_Amelioration_ContinueDataStoreCloud Categorie_Amelioration_ContinueDataStore => Categorie_Amelioration_ContinueDataStoreCloudInstance.Value;

        public DataStores.Solde_Palette_FournisseurDataStoreCloud Solde_Palette_FournisseurDataStore => Solde_Palette_FournisseurDataStoreCloudInstance.Value;

        /// <summary>
        /// The Vue_ prefixed stores start here. Each one is a plain pass-through like the others,
        /// and nothing in this class ties what they return to base stores such as ArticleDataStore
        /// or Adresse_DepotDataStore.
        /// </summary>
        public DataStores.Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud Vue_Stock_Articles_Detail_Lot_Palette_ListDataStore => Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Stock_Articles_ListDataStoreCloud Vue_Stock_Articles_ListDataStore => Vue_Stock_Articles_ListDataStoreCloudInstance.Value;

        /// <summary>
        /// The property name says Articles but its type is spelled
        /// Vue_Stock_Article_List_PeriodeDataStoreCloud, singular. The backing member follows the
        /// plural property name, so search for the singular spelling when tracing uses of the type.
        /// </summary>
        public DataStores.Vue_Stock_Article_List_PeriodeDataStoreCloud Vue_Stock_Articles_List_PeriodeDataStore => Vue_Stock_Articles_List_PeriodeDataStoreCloudInstance.Value;

        public DataStores.Vue_Stock_Adresse_Depot_ListDataStoreCloud Vue_Stock_Adresse_Depot_ListDataStore => Vue_Stock_Adresse_Depot_ListDataStoreCloudInstance.Value;

        /// <summary>
        /// Same forwarding shape as the Vue_ entries around it, even though this name does not
        /// carry that prefix.
        /// </summary>
        public DataStores.Sage_Export_Comptes_TiersDataStoreCloud Sage_Export_Comptes_TiersDataStore => Sage_Export_Comptes_TiersDataStoreCloudInstance.Value;

        public DataStores.Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud Vue_Tarif_Transport_Moyen_Global_ListDataStore => Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud Vue_Preparation_Detail_Commande_Client_ListDataStore => Vue_Preparation_Detail_Commande_Client_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud Vue_Reception_Detail_Commande_Fournisseur_ListDataStore => Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Retour_Avoir_Client_ListDataStoreCloud Vue_Retour_Avoir_Client_ListDataStore => Vue_Retour_Avoir_Client_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Liste_Lot_ArticleDataStoreCloud Vue_Liste_Lot_ArticleDataStore => Vue_Liste_Lot_ArticleDataStoreCloudInstance.Value;

        public DataStores.Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud Vue_Bon_Livraison_Sub_Report_ContenuDataStore => Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloudInstance.Value;

        public DataStores.Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud Vue_Detail_Bon_Livraison_Fournisseur_ListDataStore => Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloudInstance.Value;

        public DataStores.Vue_Calcul_Poids_CommandeDataStoreCloud Vue_Calcul_Poids_CommandeDataStore => Vue_Calcul_Poids_CommandeDataStoreCloudInstance.Value;

        /// <summary>
        /// Plain forwarding getter. Callers that need the same store instance across several reads
        /// can keep the returned reference instead of re-reading the property.
        /// </summary>
        public DataStores.UtilisateurDataStoreCloud UtilisateurDataStore => UtilisateurDataStoreCloudInstance.Value;

        /// <summary>
        /// This name is in upper case, unlike its neighbours. References must keep that exact
        /// casing, because a differently cased name would not bind in C#.
        /// </summary>
        public DataStores.APPOINTMENT_LAPSDataStoreCloud APPOINTMENT_LAPSDataStore => APPOINTMENT_LAPSDataStoreCloudInstance.Value;

        public DataStores.Adresse_EntrepriseDataStoreCloud Adresse_EntrepriseDataStore => Adresse_EntrepriseDataStoreCloudInstance.Value;

        public DataStores.AdresseDataStoreCloud AdresseDataStore => AdresseDataStoreCloudInstance.Value;

        public DataStores.Particularite_ConditionnementDataStoreCloud Particularite_ConditionnementDataStore => Particularite_ConditionnementDataStoreCloudInstance.Value;

        public DataStores.Sous_ConditionnementDataStoreCloud Sous_ConditionnementDataStore => Sous_ConditionnementDataStoreCloudInstance.Value;

        public DataStores.AlleeDataStoreCloud AlleeDataStore => AlleeDataStoreCloudInstance.Value;

        /// <summary>
        /// The two Personnalisation_ stores are separate properties. Reading
        /// Personnalisation_FiltresDataStore does not evaluate the Environnement member, and the
        /// reverse holds as well.
        /// </summary>
        public DataStores.Personnalisation_EnvironnementDataStoreCloud Personnalisation_EnvironnementDataStore => Personnalisation_EnvironnementDataStoreCloudInstance.Value;

        public DataStores.Personnalisation_FiltresDataStoreCloud Personnalisation_FiltresDataStore => Personnalisation_FiltresDataStoreCloudInstance.Value;

        public DataStores.ArticleDataStoreCloud ArticleDataStore => ArticleDataStoreCloudInstance.Value;

        public DataStores.Analyse_FichierDataStoreCloud Analyse_FichierDataStore => Analyse_FichierDataStoreCloudInstance.Value;

        /// <summary>
        /// Avoir, Avoir_Client and Avoir_Fournisseur are three distinct stores with three distinct
        /// types, and none is derived from another here.
        /// </summary>
        public DataStores.AvoirDataStoreCloud AvoirDataStore => AvoirDataStoreCloudInstance.Value;

        public DataStores.Avoir_ClientDataStoreCloud Avoir_ClientDataStore => Avoir_ClientDataStoreCloudInstance.Value;

        public DataStores.Avoir_FournisseurDataStoreCloud Avoir_FournisseurDataStore => Avoir_FournisseurDataStoreCloudInstance.Value;

        public DataStores.CategorieDataStoreCloud CategorieDataStore => CategorieDataStoreCloudInstance.Value;

        public DataStores.Budget_Piece_ComptableDataStoreCloud Budget_Piece_ComptableDataStore => Budget_Piece_ComptableDataStoreCloudInstance.Value;

        public DataStores.EntrepriseDataStoreCloud EntrepriseDataStore => EntrepriseDataStoreCloudInstance.Value;

        public DataStores.ClientDataStoreCloud ClientDataStore => ClientDataStoreCloudInstance.Value;

        public DataStores.CommandeDataStoreCloud CommandeDataStore => CommandeDataStoreCloudInstance.Value;

        /// <summary>
        /// Unlike its neighbours, this property's own name ends in DataStoreCloud rather than
        /// DataStore, so callers write Current.IndicatorsDataStoreCloud. Its backing member is that
        /// name plus Instance. Renaming the property to match the rest would break every caller
        /// that uses the current name.
        /// </summary>
        public DataStores.IndicatorsDataStoreCloud IndicatorsDataStoreCloud => IndicatorsDataStoreCloudInstance.Value;

        public DataStores.Commande_ClientDataStoreCloud Commande_ClientDataStore => Commande_ClientDataStoreCloudInstance.Value;

        public DataStores.Commande_Client_EDIDataStoreCloud Commande_Client_EDIDataStore => Commande_Client_EDIDataStoreCloudInstance.Value;

        public DataStores.Commande_FournisseurDataStoreCloud Commande_FournisseurDataStore => Commande_FournisseurDataStoreCloudInstance.Value;

        public DataStores.ConditionnementDataStoreCloud ConditionnementDataStore => ConditionnementDataStoreCloudInstance.Value;

        public DataStores.ContactDataStoreCloud ContactDataStore => ContactDataStoreCloudInstance.Value;

        public DataStores.ContratDataStoreCloud ContratDataStore => ContratDataStoreCloudInstance.Value;

        public DataStores.Contrat_AchatDataStoreCloud Contrat_AchatDataStore => Contrat_AchatDataStoreCloudInstance.Value;

        public DataStores.Contrat_VenteDataStoreCloud Contrat_VenteDataStore => Contrat_VenteDataStoreCloudInstance.Value;

        public DataStores.Delai_ReglementDataStoreCloud Delai_ReglementDataStore => Delai_ReglementDataStoreCloudInstance.Value;

        public DataStores.DepotDataStoreCloud DepotDataStore => DepotDataStoreCloudInstance.Value;

        /// <summary>
        /// Avoir_Contenu_Client and Avoir_Contenu_Fournisseur are placed among the Detail_ stores,
        /// but declaration order has no effect on how any getter resolves.
        /// </summary>
        public DataStores.Avoir_Contenu_ClientDataStoreCloud Avoir_Contenu_ClientDataStore => Avoir_Contenu_ClientDataStoreCloudInstance.Value;

        public DataStores.Detail_Facture_Fournisseur_TransportDataStoreCloud Detail_Facture_Fournisseur_TransportDataStore => Detail_Facture_Fournisseur_TransportDataStoreCloudInstance.Value;

        public DataStores.Avoir_Contenu_FournisseurDataStoreCloud Avoir_Contenu_FournisseurDataStore => Avoir_Contenu_FournisseurDataStoreCloudInstance.Value;

        public DataStores.Mouvement_InterneDataStoreCloud Mouvement_InterneDataStore => Mouvement_InterneDataStoreCloudInstance.Value;

        /// <summary>
        /// The Detail_ stores for orders, contracts, invoices and lots follow. Each pairs with a
        /// header-style store elsewhere in this list only by name; this class defines no link
        /// between them.
        /// </summary>
        public DataStores.Detail_Commande_ClientDataStoreCloud Detail_Commande_ClientDataStore => Detail_Commande_ClientDataStoreCloudInstance.Value;

        public DataStores.Detail_Commande_Client_EDIDataStoreCloud Detail_Commande_Client_EDIDataStore => Detail_Commande_Client_EDIDataStoreCloudInstance.Value;

        public DataStores.Detail_Commande_FournisseurDataStoreCloud Detail_Commande_FournisseurDataStore => Detail_Commande_FournisseurDataStoreCloudInstance.Value;

        public DataStores.Detail_Contrat_AchatDataStoreCloud Detail_Contrat_AchatDataStore => Detail_Contrat_AchatDataStoreCloudInstance.Value;

        public DataStores.Detail_Contrat_VenteDataStoreCloud Detail_Contrat_VenteDataStore => Detail_Contrat_VenteDataStoreCloudInstance.Value;

        public DataStores.Detail_Facture_ClientDataStoreCloud Detail_Facture_ClientDataStore => Detail_Facture_ClientDataStoreCloudInstance.Value;

        public DataStores.Detail_Facture_FournisseurDataStoreCloud Detail_Facture_FournisseurDataStore => Detail_Facture_FournisseurDataStoreCloudInstance.Value;

        public DataStores.Detail_LotDataStoreCloud Detail_LotDataStore => Detail_LotDataStoreCloudInstance.Value;

        public DataStores.Ordre_Transport_ContenuDataStoreCloud Ordre_Transport_ContenuDataStore => Ordre_Transport_ContenuDataStoreCloudInstance.Value;

        public DataStores.DeviseDataStoreCloud DeviseDataStore => DeviseDataStoreCloudInstance.Value;

        public DataStores.RelanceDataStoreCloud RelanceDataStore => RelanceDataStoreCloudInstance.Value;

        public DataStores.Point_Proprete_EntrepotDataStoreCloud Point_Proprete_EntrepotDataStore => Point_Proprete_EntrepotDataStoreCloudInstance.Value;

        public DataStores.Fournisseur_EvaluationDataStoreCloud Fournisseur_EvaluationDataStore => Fournisseur_EvaluationDataStoreCloudInstance.Value;

        /// <summary>
        /// Facture, Facture_Client and Facture_Fournisseur are separate properties. Choosing the
        /// right one is up to the caller, since none of these getters selects or filters.
        /// </summary>
        public DataStores.FactureDataStoreCloud FactureDataStore => FactureDataStoreCloudInstance.Value;

        public DataStores.Facture_ClientDataStoreCloud Facture_ClientDataStore => Facture_ClientDataStoreCloudInstance.Value;

        public DataStores.Facture_FournisseurDataStoreCloud Facture_FournisseurDataStore => Facture_FournisseurDataStoreCloudInstance.Value;

        public DataStores.FamilleDataStoreCloud FamilleDataStore => FamilleDataStoreCloudInstance.Value;

        public DataStores.FichierDataStoreCloud FichierDataStore => FichierDataStoreCloudInstance.Value;

        public DataStores.FonctionDataStoreCloud FonctionDataStore => FonctionDataStoreCloudInstance.Value;

        public DataStores.FournisseurDataStoreCloud FournisseurDataStore => FournisseurDataStoreCloudInstance.Value;

        public DataStores.GroupeDataStoreCloud GroupeDataStore => GroupeDataStoreCloudInstance.Value;

        /// <summary>
        /// Article_Client and Article_Fournisseur, a little further down, are separate from
        /// ArticleDataStore and each return their own type.
        /// </summary>
        public DataStores.Article_ClientDataStoreCloud Article_ClientDataStore => Article_ClientDataStoreCloudInstance.Value;

        public DataStores.Veille_Sanitaire_ArticleDataStoreCloud Veille_Sanitaire_ArticleDataStore => Veille_Sanitaire_ArticleDataStoreCloudInstance.Value;

        public DataStores.Veille_Reglementaire_FamilleDataStoreCloud Veille_Reglementaire_FamilleDataStore => Veille_Reglementaire_FamilleDataStoreCloudInstance.Value;

        public DataStores.Relance_Facture_ClientDataStoreCloud Relance_Facture_ClientDataStore => Relance_Facture_ClientDataStoreCloudInstance.Value;

        public DataStores.Article_FournisseurDataStoreCloud Article_FournisseurDataStore => Article_FournisseurDataStoreCloudInstance.Value;

        public DataStores.HauteurDataStoreCloud HauteurDataStore => HauteurDataStoreCloudInstance.Value;

        public DataStores.HistoryDataStoreCloud HistoryDataStore => HistoryDataStoreCloudInstance.Value;

        /// <summary>
        /// Informations_BancaireDataStore and the entreprise variant below it are unrelated
        /// properties with separate backing members.
        /// </summary>
        public DataStores.Informations_BancaireDataStoreCloud Informations_BancaireDataStore => Informations_BancaireDataStoreCloudInstance.Value;

        /// <summary>
        /// The property name begins with Informations while its type is
        /// Information_Bancaire_EntrepriseDataStoreCloud. The backing member follows the property
        /// name, so the two spellings must both be kept as written.
        /// </summary>
        public DataStores.Information_Bancaire_EntrepriseDataStoreCloud Informations_Bancaire_EntrepriseDataStore => Informations_Bancaire_EntrepriseDataStoreCloudInstance.Value;

        public DataStores.InventaireDataStoreCloud InventaireDataStore => InventaireDataStoreCloudInstance.Value;

        public DataStores.Inventaire_ContenuDataStoreCloud Inventaire_ContenuDataStore => Inventaire_ContenuDataStoreCloudInstance.Value;

        public DataStores.LotDataStoreCloud LotDataStore => LotDataStoreCloudInstance.Value;

        public DataStores.Mode_ReglementDataStoreCloud Mode_ReglementDataStore => Mode_ReglementDataStoreCloudInstance.Value;

        public DataStores.Ordre_TransportDataStoreCloud Ordre_TransportDataStore => Ordre_TransportDataStoreCloudInstance.Value;

        public DataStores.PaysDataStoreCloud PaysDataStore => PaysDataStoreCloudInstance.Value;

        public DataStores.PaletteDataStoreCloud PaletteDataStore => PaletteDataStoreCloudInstance.Value;

        public DataStores.Preparation_ContenuDataStoreCloud Preparation_ContenuDataStore => Preparation_ContenuDataStoreCloudInstance.Value;

        public DataStores.RayonDataStoreCloud RayonDataStore => RayonDataStoreCloudInstance.Value;

        /// <summary>
        /// Salarie and Personne are separate stores; no getter here connects them.
        /// </summary>
        public DataStores.SalarieDataStoreCloud SalarieDataStore => SalarieDataStoreCloudInstance.Value;

        public DataStores.PersonneDataStoreCloud PersonneDataStore => PersonneDataStoreCloudInstance.Value;

        public DataStores.Salarie_Type_ContratDataStoreCloud Salarie_Type_ContratDataStore => Salarie_Type_ContratDataStoreCloudInstance.Value;

        public DataStores.SalleDataStoreCloud SalleDataStore => SalleDataStoreCloudInstance.Value;

        /// <summary>
        /// Security_Group, Security, Service and SignIn stores are forwarded the same way as every
        /// other store. Any access rules come from the store types themselves, because none are
        /// applied in these getters.
        /// </summary>
        public DataStores.Security_GroupDataStoreCloud Security_GroupDataStore => Security_GroupDataStoreCloudInstance.Value;

        public DataStores.SecurityDataStoreCloud SecurityDataStore => SecurityDataStoreCloudInstance.Value;

        public DataStores.ServiceDataStoreCloud ServiceDataStore => ServiceDataStoreCloudInstance.Value;

        public DataStores.SignInDataStoreCloud SignInDataStore => SignInDataStoreCloudInstance.Value;

        /// <summary>
        /// Sous_Categorie and Sous_Sous_Categorie are separate levels with separate types. The
        /// Sous_Categorie_..._Base_Article pair further down is distinct from both.
        /// </summary>
        public DataStores.Sous_CategorieDataStoreCloud Sous_CategorieDataStore => Sous_CategorieDataStoreCloudInstance.Value;

        public DataStores.Sous_Sous_CategorieDataStoreCloud Sous_Sous_CategorieDataStore => Sous_Sous_CategorieDataStoreCloudInstance.Value;

        public DataStores.Statut_ContratDataStoreCloud Statut_ContratDataStore => Statut_ContratDataStoreCloudInstance.Value;

        public DataStores.StatutDataStoreCloud StatutDataStore => StatutDataStoreCloudInstance.Value;

        public DataStores.Suivi_CommercialDataStoreCloud Suivi_CommercialDataStore => Suivi_CommercialDataStoreCloudInstance.Value;

        /// <summary>
        /// Two similarly named stores, one with Independante in its name and one without. Check the
        /// exact name before wiring a caller, because they return different types.
        /// </summary>
        public DataStores.Sous_Categorie_Independante_Base_ArticleDataStoreCloud Sous_Categorie_Independante_Base_ArticleDataStore => Sous_Categorie_Independante_Base_ArticleDataStoreCloudInstance.Value;

        public DataStores.Sous_Categorie_Base_ArticleDataStoreCloud Sous_Categorie_Base_ArticleDataStore => Sous_Categorie_Base_ArticleDataStoreCloudInstance.Value;

        public DataStores.Suivi_Commercial_ContactDataStoreCloud Suivi_Commercial_ContactDataStore => Suivi_Commercial_ContactDataStoreCloudInstance.Value;

        public DataStores.Pays_Base_ArticleDataStoreCloud Pays_Base_ArticleDataStore => Pays_Base_ArticleDataStoreCloudInstance.Value;

        public DataStores.Suivi_Commercial_SalarieDataStoreCloud Suivi_Commercial_SalarieDataStore => Suivi_Commercial_SalarieDataStoreCloudInstance.Value;

        public DataStores.SuiviDataStoreCloud SuiviDataStore => SuiviDataStoreCloudInstance.Value;

        /// <summary>
        /// Tarif_Transport and Tarif_Transport_Tranche are separate stores, and the
        /// Vue_Tarif_Transport_Moyen_Global_List store above is a third one.
        /// </summary>
        public DataStores.Tarif_TransportDataStoreCloud Tarif_TransportDataStore => Tarif_TransportDataStoreCloudInstance.Value;

        public DataStores.Tarif_Transport_TrancheDataStoreCloud Tarif_Transport_TrancheDataStore => Tarif_Transport_TrancheDataStoreCloudInstance.Value;

        public DataStores.TransporteurDataStoreCloud TransporteurDataStore => TransporteurDataStoreCloudInstance.Value;

        public DataStores.Type_AdresseDataStoreCloud Type_AdresseDataStore => Type_AdresseDataStoreCloudInstance.Value;

        public DataStores.Type_ContratDataStoreCloud Type_ContratDataStore => Type_ContratDataStoreCloudInstance.Value;

        public DataStores.Type_EvenementDataStoreCloud Type_EvenementDataStore => Type_EvenementDataStoreCloudInstance.Value;

        public DataStores.Type_PaletteDataStoreCloud Type_PaletteDataStore => Type_PaletteDataStoreCloudInstance.Value;

        public DataStores.Unite_VenteDataStoreCloud Unite_VenteDataStore => Unite_VenteDataStoreCloudInstance.Value;

        public DataStores.SecteurDataStoreCloud SecteurDataStore => SecteurDataStoreCloudInstance.Value;

        public DataStores.VilleDataStoreCloud VilleDataStore => VilleDataStoreCloudInstance.Value;

        public DataStores.MarqueDataStoreCloud MarqueDataStore => MarqueDataStoreCloudInstance.Value;

        public DataStores.Etat_EntrepriseDataStoreCloud Etat_EntrepriseDataStore => Etat_EntrepriseDataStoreCloudInstance.Value;

        public DataStores.IncotermDataStoreCloud IncotermDataStore => IncotermDataStoreCloudInstance.Value;

        /// <summary>
        /// Depot_Palette is separate from DepotDataStore and PaletteDataStore. Each of the three
        /// forwards its own backing member.
        /// </summary>
        public DataStores.Depot_PaletteDataStoreCloud Depot_PaletteDataStore => Depot_PaletteDataStoreCloudInstance.Value;

        public DataStores.CongeDataStoreCloud CongeDataStore => CongeDataStoreCloudInstance.Value;

        public DataStores.Type_CongeDataStoreCloud Type_CongeDataStore => Type_CongeDataStoreCloudInstance.Value;

        public DataStores.CompositionDataStoreCloud CompositionDataStore => CompositionDataStoreCloudInstance.Value;

        public DataStores.Taux_TVADataStoreCloud Taux_TVADataStore => Taux_TVADataStoreCloudInstance.Value;

        public DataStores.BudgetDataStoreCloud BudgetDataStore => BudgetDataStoreCloudInstance.Value;

        public DataStores.Prix_Achat_ArticleDataStoreCloud Prix_Achat_ArticleDataStore => Prix_Achat_ArticleDataStoreCloudInstance.Value;

        public DataStores.Transporteur_Sous_TraitanceDataStoreCloud Transporteur_Sous_TraitanceDataStore => Transporteur_Sous_TraitanceDataStoreCloudInstance.Value;

        /// <summary>
        /// Long names are kept exactly as declared. The getter body is identical in shape to every
        /// other store here.
        /// </summary>
        public DataStores.Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud Prix_Euro_Kilo_Emballage_MateriauxDataStore => Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloudInstance.Value;

        public DataStores.Salarie_SalaireDataStoreCloud Salarie_SalaireDataStore => Salarie_SalaireDataStoreCloudInstance.Value;

        public DataStores.Contact_ProspectDataStoreCloud Contact_ProspectDataStore => Contact_ProspectDataStoreCloudInstance.Value;

        /// <summary>
        /// Last store in the list. A new store can be added anywhere in the class, since property
        /// order has no effect on lookup, provided its backing ...CloudInstance member exists with
        /// a matching name.
        /// </summary>
        public DataStores.Article_Reservation_TicketDataStoreCloud Article_Reservation_TicketDataStore => Article_Reservation_TicketDataStoreCloudInstance.Value;
    }
}
