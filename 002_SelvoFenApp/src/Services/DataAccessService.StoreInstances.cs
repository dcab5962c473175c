/*
 * Keeps, for each DataAccessService object, one store per store type, held in private readonly
 * Lazy fields whose factories call each type's parameterless constructor. Building the service
 * only allocates these wrappers. A store's constructor first runs when a member in another part of
 * this partial class reads that field's Value, and every later read through the same service
 * returns that same object. The fields are instance fields, so two services never share a store.
 * No initializer reads another field, so stores are built in order of first use, not in the order
 * written here.
 */
using System;
using Akavache;
using System.Reactive.Linq;
using SelvoFen.App.DataStores;

namespace SelvoFen.App.Services
{
    public partial class DataAccessService
    {
        /// <summary>
        /// A Lazy built from a factory alone runs in ExecutionAndPublication mode. If two threads
        /// read Value for the first time together, one runs the constructor while the other waits,
        /// and both get the same reference. For example, a UI thread and a background task touching
        /// this field at once cause one Global_RoutinesDataStoreCloud construction, not two. The
        /// lock covers construction only: calls made on the store afterwards are not serialised by
        /// the Lazy.
        /// </summary>
        private readonly Lazy<Global_RoutinesDataStoreCloud> Global_RoutinesDataStoreCloudInstance = new Lazy<Global_RoutinesDataStoreCloud>(() => new Global_RoutinesDataStoreCloud());
        /// <summary>
        /// In that mode an exception from the factory is cached. If the
        /// RFA_ProgressiveDataStoreCloud constructor throws on first access, that same exception is
        /// rethrown on every later Value read of this field for the life of this service. There is
        /// no retry, so a constructor that fails for a passing reason leaves this service unable to
        /// reach the store until a new DataAccessService is created.
        /// </summary>
        private readonly Lazy<RFA_ProgressiveDataStoreCloud> RFA_ProgressiveDataStoreCloudInstance = new Lazy<RFA_ProgressiveDataStoreCloud>(() => new RFA_ProgressiveDataStoreCloud());
        /// <summary>
        /// Each lambda sits in a field initializer, so it can't refer to this or to other instance
        /// fields. No store here can therefore be handed the service, or another store, at
        /// construction. If a store's constructor gains a required parameter, its line here stops
        /// compiling. Passing instance data to a store would mean assigning that Lazy in a
        /// constructor instead of here.
        /// </summary>
        private readonly Lazy<RFA_ObjectifDataStoreCloud> RFA_ObjectifDataStoreCloudInstance = new Lazy<RFA_ObjectifDataStoreCloud>(() => new RFA_ObjectifDataStoreCloud());
        /// <summary>
        /// readonly fixes the Lazy wrapper, not the store. The field can't be pointed at a new Lazy
        /// after construction, so a store can't be reset or replaced in place. Whatever state the
        /// Parametre_EntrepriseDataStoreCloud object keeps inside itself can still change between
        /// calls, and that state persists for as long as this service lives.
        /// </summary>
        private readonly Lazy<Parametre_EntrepriseDataStoreCloud> Parametre_EntrepriseDataStoreCloudInstance = new Lazy<Parametre_EntrepriseDataStoreCloud>(() => new Parametre_EntrepriseDataStoreCloud());
        /// <summary>
        /// To learn whether a store has been built without building it, read IsValueCreated on its
        /// field. Reading Value across these fields, for example in a cleanup or flush pass, would
        /// construct every store that had never been used, just to visit it.
        /// </summary>
        private readonly Lazy<Contrat_Vente_TransportDataStoreCloud> Contrat_Vente_TransportDataStoreCloudInstance = new Lazy<Contrat_Vente_TransportDataStoreCloud>(() => new Contrat_Vente_TransportDataStoreCloud());
        /// <summary>
        /// Field initializers run in textual order before any constructor body of the class. Here
        /// each one only creates a Lazy, so a store constructor that throws cannot break
        /// construction of DataAccessService itself. The failure appears only when that store's
        /// Value is first read, and it surfaces at the code doing the read.
        /// </summary>
        private readonly Lazy<Adresse_DepotDataStoreCloud> Adresse_DepotDataStoreCloudInstance = new Lazy<Adresse_DepotDataStoreCloud>(() => new Adresse_DepotDataStoreCloud());
        /// <summary>
        /// If a store's constructor, directly or through other code, reads Value of its own field
        /// on the same thread, Lazy throws InvalidOperationException instead of recursing. Reading
        /// a different field from inside a constructor is allowed: it builds that other store
        /// first, then returns to finish this one.
        /// </summary>
        private readonly Lazy<AnalyseDataStoreCloud> AnalyseDataStoreCloudInstance = new Lazy<AnalyseDataStoreCloud>(() => new AnalyseDataStoreCloud());
        /// <summary>
        /// Each Lazy holds its lock while its factory runs. If two store constructors each read the
        /// other's field, and both stores are first touched from two threads at the same moment,
        /// each thread waits on the lock the other holds.
        /// </summary>
        private readonly Lazy<Expedition_FournisseurDataStoreCloud> Expedition_FournisseurDataStoreCloudInstance = new Lazy<Expedition_FournisseurDataStoreCloud>(() => new Expedition_FournisseurDataStoreCloud());
        /// <summary>
        /// Parent and contents stores are separate fields. Building
        /// Expedition_FournisseurDataStoreCloud on the line above does not build this one. Each
        /// keeps its own instance even though their names pair up, and each can fail or succeed in
        /// construction on its own.
        /// </summary>
        private readonly Lazy<Expedition_Fournisseur_ContenuDataStoreCloud> Expedition_Fournisseur_ContenuDataStoreCloudInstance = new Lazy<Expedition_Fournisseur_ContenuDataStoreCloud>(() => new Expedition_Fournisseur_ContenuDataStoreCloud());
        private readonly Lazy<Tracabilite_Dossier_EventDataStoreCloud> Tracabilite_Dossier_EventDataStoreCloudInstance = new Lazy<Tracabilite_Dossier_EventDataStoreCloud>(() => new Tracabilite_Dossier_EventDataStoreCloud());
        private readonly Lazy<SexDataStoreCloud> SexDataStoreCloudInstance = new Lazy<SexDataStoreCloud>(() => new SexDataStoreCloud());
        private readonly Lazy<Gamme_RistourneDataStoreCloud> Gamme_RistourneDataStoreCloudInstance = new Lazy<Gamme_RistourneDataStoreCloud>(() => new Gamme_RistourneDataStoreCloud());
        private readonly Lazy<Objectif_CommerciauxDataStoreCloud> Objectif_CommerciauxDataStoreCloudInstance = new Lazy<Objectif_CommerciauxDataStoreCloud>(() => new Objectif_CommerciauxDataStoreCloud());
        private readonly Lazy<Routines_LogsDataStoreCloud> Routines_LogsDataStoreCloudInstance = new Lazy<Routines_LogsDataStoreCloud>(() => new Routines_LogsDataStoreCloud());
        private readonly Lazy<Date_Blocage_Factures_AchatDataStoreCloud> Date_Blocage_Factures_AchatDataStoreCloudInstance = new Lazy<Date_Blocage_Factures_AchatDataStoreCloud>(() => new Date_Blocage_Factures_AchatDataStoreCloud());
        private readonly Lazy<Domaine_FormationDataStoreCloud> Domaine_FormationDataStoreCloudInstance = new Lazy<Domaine_FormationDataStoreCloud>(() => new Domaine_FormationDataStoreCloud());
        private readonly Lazy<Etat_FormationDataStoreCloud> Etat_FormationDataStoreCloudInstance = new Lazy<Etat_FormationDataStoreCloud>(() => new Etat_FormationDataStoreCloud());
        /// <summary>
        /// The Domaine_Formation, Etat_Formation, Formation, Formation_Demandeurs and
        /// Formation_Participants stores are five independent fields. None of their initializers
        /// refers to another, so using one never constructs the others, and their relative order
        /// here has no effect.
        /// </summary>
        private readonly Lazy<FormationDataStoreCloud> FormationDataStoreCloudInstance = new Lazy<FormationDataStoreCloud>(() => new FormationDataStoreCloud());
        private readonly Lazy<Formation_DemandeursDataStoreCloud> Formation_DemandeursDataStoreCloudInstance = new Lazy<Formation_DemandeursDataStoreCloud>(() => new Formation_DemandeursDataStoreCloud());
        private readonly Lazy<Formation_ParticipantsDataStoreCloud> Formation_ParticipantsDataStoreCloudInstance = new Lazy<Formation_ParticipantsDataStoreCloud>(() => new Formation_ParticipantsDataStoreCloud());
        private readonly Lazy<Raison_MAJ_FTDataStoreCloud> Raison_MAJ_FTDataStoreCloudInstance = new Lazy<Raison_MAJ_FTDataStoreCloud>(() => new Raison_MAJ_FTDataStoreCloud());
        /// <summary>
        /// Like every other line, this store is constructed with no arguments. Any setup it needs
        /// must come from its own constructor or from later calls made on it, since this file
        /// passes nothing in.
        /// </summary>
        private readonly Lazy<MOM_Numero_Ligne_SSCCDataStoreCloud> MOM_Numero_Ligne_SSCCDataStoreCloudInstance = new Lazy<MOM_Numero_Ligne_SSCCDataStoreCloud>(() => new MOM_Numero_Ligne_SSCCDataStoreCloud());
        private readonly Lazy<Categorie_AvoirDataStoreCloud> Categorie_AvoirDataStoreCloudInstance = new Lazy<Categorie_AvoirDataStoreCloud>(() => new Categorie_AvoirDataStoreCloud());
        private readonly Lazy<Categorie_Amelioration_ContinueDataStoreCloud> Categorie_Amelioration_ContinueDataStoreCloudInstance = new Lazy<Categorie_Amelioration_ContinueDataStoreCloud>(() => new Categorie_Amelioration_ContinueDataStoreCloud());
        private readonly Lazy<Solde_Palette_FournisseurDataStoreCloud> Solde_Palette_FournisseurDataStoreCloudInstance = new Lazy<Solde_Palette_FournisseurDataStoreCloud>(() => new Solde_Palette_FournisseurDataStoreCloud());
        /// <summary>
        /// The Vue_ fields follow the same pattern as the rest. From this file they differ only in
        /// type name, and each store is built on its first read like any other.
        /// </summary>
        private readonly Lazy<Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud> Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloudInstance = new Lazy<Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud>(() => new Vue_Stock_Articles_Detail_Lot_Palette_ListDataStoreCloud());
        private readonly Lazy<Vue_Stock_Articles_ListDataStoreCloud> Vue_Stock_Articles_ListDataStoreCloudInstance = new Lazy<Vue_Stock_Articles_ListDataStoreCloud>(() => new Vue_Stock_Articles_ListDataStoreCloud());
        /// <summary>
        /// The field name reads Vue_Stock_Articles_List_Periode while its type is
        /// Vue_Stock_Article_List_Periode. A text search for the type name will therefore not find
        /// code that reads the field, and code reading this store must use the field name exactly
        /// as written here.
        /// </summary>
        private readonly Lazy<Vue_Stock_Article_List_PeriodeDataStoreCloud> Vue_Stock_Articles_List_PeriodeDataStoreCloudInstance = new Lazy<Vue_Stock_Article_List_PeriodeDataStoreCloud>(() => new Vue_Stock_Article_List_PeriodeDataStoreCloud());
        private readonly Lazy<Vue_Stock_Adresse_Depot_ListDataStoreCloud> Vue_Stock_Adresse_Depot_ListDataStoreCloudInstance = new Lazy<Vue_Stock_Adresse_Depot_ListDataStoreCloud>(() => new Vue_Stock_Adresse_Depot_ListDataStoreCloud());
        private readonly Lazy<Sage_Export_Comptes_TiersDataStoreCloud> Sage_Export_Comptes_TiersDataStoreCloudInstance = new Lazy<Sage_Export_Comptes_TiersDataStoreCloud>(() => new Sage_Export_Comptes_TiersDataStoreCloud());
        private readonly Lazy<Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud> Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloudInstance = new Lazy<Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud>(() => new Vue_Tarif_Transport_Moyen_Global_ListDataStoreCloud());
        private readonly Lazy<Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud> Vue_Preparation_Detail_Commande_Client_ListDataStoreCloudInstance = new Lazy<Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud>(() => new Vue_Preparation_Detail_Commande_Client_ListDataStoreCloud());
        private readonly Lazy<Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud> Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloudInstance = new Lazy<Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud>(() => new Vue_Reception_Detail_Commande_Fournisseur_ListDataStoreCloud());
        private readonly Lazy<Vue_Retour_Avoir_Client_ListDataStoreCloud> Vue_Retour_Avoir_Client_ListDataStoreCloudInstance = new Lazy<Vue_Retour_Avoir_Client_ListDataStoreCloud>(() => new Vue_Retour_Avoir_Client_ListDataStoreCloud());
        /// <summary>
        /// Vue_Liste_Lot_Article here, Detail_Lot further down and Lot near the middle are three
        /// separate types with three fields. Code needing lot data from more than one of them
        /// triggers a separate construction for each on first use.
        /// </summary>
        private readonly Lazy<Vue_Liste_Lot_ArticleDataStoreCloud> Vue_Liste_Lot_ArticleDataStoreCloudInstance = new Lazy<Vue_Liste_Lot_ArticleDataStoreCloud>(() => new Vue_Liste_Lot_ArticleDataStoreCloud());
        private readonly Lazy<Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud> Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloudInstance = new Lazy<Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud>(() => new Vue_Bon_Livraison_Sub_Report_ContenuDataStoreCloud());
        private readonly Lazy<Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud> Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloudInstance = new Lazy<Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud>(() => new Vue_Detail_Bon_Livraison_Fournisseur_ListDataStoreCloud());
        private readonly Lazy<Vue_Calcul_Poids_CommandeDataStoreCloud> Vue_Calcul_Poids_CommandeDataStoreCloudInstance = new Lazy<Vue_Calcul_Poids_CommandeDataStoreCloud>(() => new Vue_Calcul_Poids_CommandeDataStoreCloud());
        /// <summary>
        /// The field is private, so only code inside DataAccessService can read it by name.
        /// Changing the type of UtilisateurDataStoreCloudInstance therefore affects this line and
        /// the members of this partial class that read it, not other classes.
        /// </summary>
        private readonly Lazy<UtilisateurDataStoreCloud> UtilisateurDataStoreCloudInstance = new Lazy<UtilisateurDataStoreCloud>(() => new UtilisateurDataStoreCloud());
        /// <summary>
        /// The name is upper case and must be matched exactly, because C# names are case-sensitive.
        /// The same holds for CHAT, FILE_LAPS and SUIVI_LAPS further down.
        /// </summary>
        private readonly Lazy<APPOINTMENT_LAPSDataStoreCloud> APPOINTMENT_LAPSDataStoreCloudInstance = new Lazy<APPOINTMENT_LAPSDataStoreCloud>(() => new APPOINTMENT_LAPSDataStoreCloud());
        private readonly Lazy<Adresse_EntrepriseDataStoreCloud> Adresse_EntrepriseDataStoreCloudInstance = new Lazy<Adresse_EntrepriseDataStoreCloud>(() => new Adresse_EntrepriseDataStoreCloud());
        private readonly Lazy<AdresseDataStoreCloud> AdresseDataStoreCloudInstance = new Lazy<AdresseDataStoreCloud>(() => new AdresseDataStoreCloud());
        private readonly Lazy<Particularite_ConditionnementDataStoreCloud> Particularite_ConditionnementDataStoreCloudInstance = new Lazy<Particularite_ConditionnementDataStoreCloud>(() => new Particularite_ConditionnementDataStoreCloud());
        private readonly Lazy<Sous_ConditionnementDataStoreCloud> Sous_ConditionnementDataStoreCloudInstance = new Lazy<Sous_ConditionnementDataStoreCloud>(() => new Sous_ConditionnementDataStoreCloud());
        private readonly Lazy<AlleeDataStoreCloud> AlleeDataStoreCloudInstance = new Lazy<AlleeDataStoreCloud>(() => new AlleeDataStoreCloud());
        private readonly Lazy<Personnalisation_EnvironnementDataStoreCloud> Personnalisation_EnvironnementDataStoreCloudInstance = new Lazy<Personnalisation_EnvironnementDataStoreCloud>(() => new Personnalisation_EnvironnementDataStoreCloud());
        private readonly Lazy<Personnalisation_FiltresDataStoreCloud> Personnalisation_FiltresDataStoreCloudInstance = new Lazy<Personnalisation_FiltresDataStoreCloud>(() => new Personnalisation_FiltresDataStoreCloud());
        private readonly Lazy<ArticleDataStoreCloud> ArticleDataStoreCloudInstance = new Lazy<ArticleDataStoreCloud>(() => new ArticleDataStoreCloud());
        private readonly Lazy<Analyse_FichierDataStoreCloud> Analyse_FichierDataStoreCloudInstance = new Lazy<Analyse_FichierDataStoreCloud>(() => new Analyse_FichierDataStoreCloud());
        /// <summary>
        /// Avoir, Avoir_Client and Avoir_Fournisseur are three distinct store types with three
        /// fields. The Avoir_Contenu_Client and Avoir_Contenu_Fournisseur stores below are separate
        /// again. Their placement, split by an unrelated line between them, has no effect, since
        /// order here never affects construction.
        /// </summary>
        private readonly Lazy<AvoirDataStoreCloud> AvoirDataStoreCloudInstance = new Lazy<AvoirDataStoreCloud>(() => new AvoirDataStoreCloud());
        private readonly Lazy<Avoir_ClientDataStoreCloud> Avoir_ClientDataStoreCloudInstance = new Lazy<Avoir_ClientDataStoreCloud>(() => new Avoir_ClientDataStoreCloud());
        private readonly Lazy<Avoir_FournisseurDataStoreCloud> Avoir_FournisseurDataStoreCloudInstance = new Lazy<Avoir_FournisseurDataStoreCloud>(() => new Avoir_FournisseurDataStoreCloud());
        private readonly Lazy<CategorieDataStoreCloud> CategorieDataStoreCloudInstance = new Lazy<CategorieDataStoreCloud>(() => new CategorieDataStoreCloud());
        private readonly Lazy<Budget_Piece_ComptableDataStoreCloud> Budget_Piece_ComptableDataStoreCloudInstance = new Lazy<Budget_Piece_ComptableDataStoreCloud>(() => new Budget_Piece_ComptableDataStoreCloud());
        private readonly Lazy<EntrepriseDataStoreCloud> EntrepriseDataStoreCloudInstance = new Lazy<EntrepriseDataStoreCloud>(() => new EntrepriseDataStoreCloud());
        private readonly Lazy<ClientDataStoreCloud> ClientDataStoreCloudInstance = new Lazy<ClientDataStoreCloud>(() => new ClientDataStoreCloud());
        /// <summary>
        /// Commande, Commande_Client, Commande_Client_EDI and Commande_Fournisseur each get their
        /// own Lazy here, with IndicatorsDataStoreCloud sitting between them. Reading any one
        /// builds only that store.
        /// </summary>
        private readonly Lazy<CommandeDataStoreCloud> CommandeDataStoreCloudInstance = new Lazy<CommandeDataStoreCloud>(() => new CommandeDataStoreCloud());
        private readonly Lazy<IndicatorsDataStoreCloud> IndicatorsDataStoreCloudInstance = new Lazy<IndicatorsDataStoreCloud>(() => new IndicatorsDataStoreCloud());
        private readonly Lazy<Commande_ClientDataStoreCloud> Commande_ClientDataStoreCloudInstance = new Lazy<Commande_ClientDataStoreCloud>(() => new Commande_ClientDataStoreCloud());
        private readonly Lazy<Commande_Client_EDIDataStoreCloud> Commande_Client_EDIDataStoreCloudInstance = new Lazy<Commande_Client_EDIDataStoreCloud>(() => new Commande_Client_EDIDataStoreCloud());
        private readonly Lazy<Commande_FournisseurDataStoreCloud> Commande_FournisseurDataStoreCloudInstance = new Lazy<Commande_FournisseurDataStoreCloud>(() => new Commande_FournisseurDataStoreCloud());
        private readonly Lazy<ConditionnementDataStoreCloud> ConditionnementDataStoreCloudInstance = new Lazy<ConditionnementDataStoreCloud>(() => new ConditionnementDataStoreCloud());
        private readonly Lazy<ContactDataStoreCloud> ContactDataStoreCloudInstance = new Lazy<ContactDataStoreCloud>(() => new ContactDataStoreCloud());
        private readonly Lazy<ContratDataStoreCloud> ContratDataStoreCloudInstance = new Lazy<ContratDataStoreCloud>(() => new ContratDataStoreCloud());
        private readonly Lazy<Contrat_AchatDataStoreCloud> Contrat_AchatDataStoreCloudInstance = new Lazy<Contrat_AchatDataStoreCloud>(() => new Contrat_AchatDataStoreCloud());
        private readonly Lazy<Contrat_VenteDataStoreCloud> Contrat_VenteDataStoreCloudInstance = new Lazy<Contrat_VenteDataStoreCloud>(() => new Contrat_VenteDataStoreCloud());
        private readonly Lazy<Delai_ReglementDataStoreCloud> Delai_ReglementDataStoreCloudInstance = new Lazy<Delai_ReglementDataStoreCloud>(() => new Delai_ReglementDataStoreCloud());
        private readonly Lazy<DepotDataStoreCloud> DepotDataStoreCloudInstance = new Lazy<DepotDataStoreCloud>(() => new DepotDataStoreCloud());
        private readonly Lazy<Avoir_Contenu_ClientDataStoreCloud> Avoir_Contenu_ClientDataStoreCloudInstance = new Lazy<Avoir_Contenu_ClientDataStoreCloud>(() => new Avoir_Contenu_ClientDataStoreCloud());
        private readonly Lazy<Detail_Facture_Fournisseur_TransportDataStoreCloud> Detail_Facture_Fournisseur_TransportDataStoreCloudInstance = new Lazy<Detail_Facture_Fournisseur_TransportDataStoreCloud>(() => new Detail_Facture_Fournisseur_TransportDataStoreCloud());
        private readonly Lazy<Avoir_Contenu_FournisseurDataStoreCloud> Avoir_Contenu_FournisseurDataStoreCloudInstance = new Lazy<Avoir_Contenu_FournisseurDataStoreCloud>(() => new Avoir_Contenu_FournisseurDataStoreCloud());
        private readonly Lazy<Mouvement_InterneDataStoreCloud> Mouvement_InterneDataStoreCloudInstance = new Lazy<Mouvement_InterneDataStoreCloud>(() => new Mouvement_InterneDataStoreCloud());
        /// <summary>
        /// Detail_Commande_Client, its _EDI variant and Detail_Commande_Fournisseur mirror the
        /// Commande_Client, Commande_Client_EDI and Commande_Fournisseur fields higher up. The
        /// pairing exists only in the names: this file does not link the fields in any way.
        /// </summary>
        private readonly Lazy<Detail_Commande_ClientDataStoreCloud> Detail_Commande_ClientDataStoreCloudInstance = new Lazy<Detail_Commande_ClientDataStoreCloud>(() => new Detail_Commande_ClientDataStoreCloud());
        private readonly Lazy<Detail_Commande_Client_EDIDataStoreCloud> Detail_Commande_Client_EDIDataStoreCloudInstance = new Lazy<Detail_Commande_Client_EDIDataStoreCloud>(() => new Detail_Commande_Client_EDIDataStoreCloud());
        private readonly Lazy<Detail_Commande_FournisseurDataStoreCloud> Detail_Commande_FournisseurDataStoreCloudInstance = new Lazy<Detail_Commande_FournisseurDataStoreCloud>(() => new Detail_Commande_FournisseurDataStoreCloud());
        private readonly Lazy<Detail_Contrat_AchatDataStoreCloud> Detail_Contrat_AchatDataStoreCloudInstance = new Lazy<Detail_Contrat_AchatDataStoreCloud>(() => new Detail_Contrat_AchatDataStoreCloud());
        private readonly Lazy<Detail_Contrat_VenteDataStoreCloud> Detail_Contrat_VenteDataStoreCloudInstance = new Lazy<Detail_Contrat_VenteDataStoreCloud>(() => new Detail_Contrat_VenteDataStoreCloud());
        private readonly Lazy<Detail_Facture_ClientDataStoreCloud> Detail_Facture_ClientDataStoreCloudInstance = new Lazy<Detail_Facture_ClientDataStoreCloud>(() => new Detail_Facture_ClientDataStoreCloud());
        private readonly Lazy<Detail_Facture_FournisseurDataStoreCloud> Detail_Facture_FournisseurDataStoreCloudInstance = new Lazy<Detail_Facture_FournisseurDataStoreCloud>(() => new Detail_Facture_FournisseurDataStoreCloud());
        private readonly Lazy<Detail_LotDataStoreCloud> Detail_LotDataStoreCloudInstance = new Lazy<Detail_LotDataStoreCloud>(() => new Detail_LotDataStoreCloud());
        private readonly Lazy<Ordre_Transport_ContenuDataStoreCloud> Ordre_Transport_ContenuDataStoreCloudInstance = new Lazy<Ordre_Transport_ContenuDataStoreCloud>(() => new Ordre_Transport_ContenuDataStoreCloud());
        private readonly Lazy<DeviseDataStoreCloud> DeviseDataStoreCloudInstance = new Lazy<DeviseDataStoreCloud>(() => new DeviseDataStoreCloud());
        private readonly Lazy<RelanceDataStoreCloud> RelanceDataStoreCloudInstance = new Lazy<RelanceDataStoreCloud>(() => new RelanceDataStoreCloud());
        private readonly Lazy<Point_Proprete_EntrepotDataStoreCloud> Point_Proprete_EntrepotDataStoreCloudInstance = new Lazy<Point_Proprete_EntrepotDataStoreCloud>(() => new Point_Proprete_EntrepotDataStoreCloud());
        private readonly Lazy<Fournisseur_EvaluationDataStoreCloud> Fournisseur_EvaluationDataStoreCloudInstance = new Lazy<Fournisseur_EvaluationDataStoreCloud>(() => new Fournisseur_EvaluationDataStoreCloud());
        /// <summary>
        /// Facture, Facture_Client and Facture_Fournisseur, the Detail_Facture_ fields above and
        /// the Generation_Factures_ fields near the end are all separate per-service stores.
        /// Changing one Facture-named store type touches exactly one line in this file.
        /// </summary>
        private readonly Lazy<FactureDataStoreCloud> FactureDataStoreCloudInstance = new Lazy<FactureDataStoreCloud>(() => new FactureDataStoreCloud());
        private readonly Lazy<Facture_ClientDataStoreCloud> Facture_ClientDataStoreCloudInstance = new Lazy<Facture_ClientDataStoreCloud>(() => new Facture_ClientDataStoreCloud());
        private readonly Lazy<Facture_FournisseurDataStoreCloud> Facture_FournisseurDataStoreCloudInstance = new Lazy<Facture_FournisseurDataStoreCloud>(() => new Facture_FournisseurDataStoreCloud());
        private readonly Lazy<FamilleDataStoreCloud> FamilleDataStoreCloudInstance = new Lazy<FamilleDataStoreCloud>(() => new FamilleDataStoreCloud());
        private readonly Lazy<FichierDataStoreCloud> FichierDataStoreCloudInstance = new Lazy<FichierDataStoreCloud>(() => new FichierDataStoreCloud());
        private readonly Lazy<FonctionDataStoreCloud> FonctionDataStoreCloudInstance = new Lazy<FonctionDataStoreCloud>(() => new FonctionDataStoreCloud());
        private readonly Lazy<FournisseurDataStoreCloud> FournisseurDataStoreCloudInstance = new Lazy<FournisseurDataStoreCloud>(() => new FournisseurDataStoreCloud());
        private readonly Lazy<GroupeDataStoreCloud> GroupeDataStoreCloudInstance = new Lazy<GroupeDataStoreCloud>(() => new GroupeDataStoreCloud());
        /// <summary>
        /// Article_ClientDataStoreCloud and Client_ArticleDataStoreCloud, declared further down,
        /// are different types despite the reversed names. Code that reads the wrong field still
        /// compiles whenever both types happen to expose the members used, so check the type when
        /// editing code that reads either.
        /// </summary>
        private readonly Lazy<Article_ClientDataStoreCloud> Article_ClientDataStoreCloudInstance = new Lazy<Article_ClientDataStoreCloud>(() => new Article_ClientDataStoreCloud());
        private readonly Lazy<Veille_Sanitaire_ArticleDataStoreCloud> Veille_Sanitaire_ArticleDataStoreCloudInstance = new Lazy<Veille_Sanitaire_ArticleDataStoreCloud>(() => new Veille_Sanitaire_ArticleDataStoreCloud());
        private readonly Lazy<Veille_Reglementaire_FamilleDataStoreCloud> Veille_Reglementaire_FamilleDataStoreCloudInstance = new Lazy<Veille_Reglementaire_FamilleDataStoreCloud>(() => new Veille_Reglementaire_FamilleDataStoreCloud());
        private readonly Lazy<Relance_Facture_ClientDataStoreCloud> Relance_Facture_ClientDataStoreCloudInstance = new Lazy<Relance_Facture_ClientDataStoreCloud>(() => new Relance_Facture_ClientDataStoreCloud());
        private readonly Lazy<Article_FournisseurDataStoreCloud> Article_FournisseurDataStoreCloudInstance = new Lazy<Article_FournisseurDataStoreCloud>(() => new Article_FournisseurDataStoreCloud());
        private readonly Lazy<HauteurDataStoreCloud> HauteurDataStoreCloudInstance = new Lazy<HauteurDataStoreCloud>(() => new HauteurDataStoreCloud());
        /// <summary>
        /// HistoryDataStoreCloud here, and LastSaveDataStoreCloud and LastSaveHistoryDataStoreCloud
        /// further down, each get their own field and instance. Nothing in this file ties their
        /// lifetimes together beyond belonging to the same service object.
        /// </summary>
        private readonly Lazy<HistoryDataStoreCloud> HistoryDataStoreCloudInstance = new Lazy<HistoryDataStoreCloud>(() => new HistoryDataStoreCloud());
        private readonly Lazy<Informations_BancaireDataStoreCloud> Informations_BancaireDataStoreCloudInstance = new Lazy<Informations_BancaireDataStoreCloud>(() => new Informations_BancaireDataStoreCloud());
        /// <summary>
        /// The field name says Informations_Bancaire_Entreprise while its type is
        /// Information_Bancaire_Entreprise, without the s. The line above pairs
        /// Informations_Bancaire with a type of the same spelling. Keep the two spellings apart
        /// when searching or renaming.
        /// </summary>
        private readonly Lazy<Information_Bancaire_EntrepriseDataStoreCloud> Informations_Bancaire_EntrepriseDataStoreCloudInstance = new Lazy<Information_Bancaire_EntrepriseDataStoreCloud>(() => new Information_Bancaire_EntrepriseDataStoreCloud());
        private readonly Lazy<InventaireDataStoreCloud> InventaireDataStoreCloudInstance = new Lazy<InventaireDataStoreCloud>(() => new InventaireDataStoreCloud());
        private readonly Lazy<Inventaire_ContenuDataStoreCloud> Inventaire_ContenuDataStoreCloudInstance = new Lazy<Inventaire_ContenuDataStoreCloud>(() => new Inventaire_ContenuDataStoreCloud());
        private readonly Lazy<LotDataStoreCloud> LotDataStoreCloudInstance = new Lazy<LotDataStoreCloud>(() => new LotDataStoreCloud());
        private readonly Lazy<Mode_ReglementDataStoreCloud> Mode_ReglementDataStoreCloudInstance = new Lazy<Mode_ReglementDataStoreCloud>(() => new Mode_ReglementDataStoreCloud());
        private readonly Lazy<Ordre_TransportDataStoreCloud> Ordre_TransportDataStoreCloudInstance = new Lazy<Ordre_TransportDataStoreCloud>(() => new Ordre_TransportDataStoreCloud());
        private readonly Lazy<PaysDataStoreCloud> PaysDataStoreCloudInstance = new Lazy<PaysDataStoreCloud>(() => new PaysDataStoreCloud());
        /// <summary>
        /// PaletteDataStoreCloud is one of many Palette-named stores in this list, among them
        /// Type_Palette, Depot_Palette, Palette_Items, Palette_Depart and the Palette_Reservation
        /// trio. Each is constructed on its own first read.
        /// </summary>
        private readonly Lazy<PaletteDataStoreCloud> PaletteDataStoreCloudInstance = new Lazy<PaletteDataStoreCloud>(() => new PaletteDataStoreCloud());
        private readonly Lazy<Preparation_ContenuDataStoreCloud> Preparation_ContenuDataStoreCloudInstance = new Lazy<Preparation_ContenuDataStoreCloud>(() => new Preparation_ContenuDataStoreCloud());
        private readonly Lazy<RayonDataStoreCloud> RayonDataStoreCloudInstance = new Lazy<RayonDataStoreCloud>(() => new RayonDataStoreCloud());
        /// <summary>
        /// SalarieDataStoreCloud and PersonneDataStoreCloud are separate fields. So are the
        /// Salarie_Type_Contrat and Salarie_Salaire stores; a service that uses all four builds
        /// four objects.
        /// </summary>
        private readonly Lazy<SalarieDataStoreCloud> SalarieDataStoreCloudInstance = new Lazy<SalarieDataStoreCloud>(() => new SalarieDataStoreCloud());
        private readonly Lazy<PersonneDataStoreCloud> PersonneDataStoreCloudInstance = new Lazy<PersonneDataStoreCloud>(() => new PersonneDataStoreCloud());
        private readonly Lazy<Salarie_Type_ContratDataStoreCloud> Salarie_Type_ContratDataStoreCloudInstance = new Lazy<Salarie_Type_ContratDataStoreCloud>(() => new Salarie_Type_ContratDataStoreCloud());
        private readonly Lazy<SalleDataStoreCloud> SalleDataStoreCloudInstance = new Lazy<SalleDataStoreCloud>(() => new SalleDataStoreCloud());
        /// <summary>
        /// Security_Group and Security are two stores built independently. Code that needs both on
        /// first use pays for two constructions, in whatever order it reads them.
        /// </summary>
        private readonly Lazy<Security_GroupDataStoreCloud> Security_GroupDataStoreCloudInstance = new Lazy<Security_GroupDataStoreCloud>(() => new Security_GroupDataStoreCloud());
        private readonly Lazy<SecurityDataStoreCloud> SecurityDataStoreCloudInstance = new Lazy<SecurityDataStoreCloud>(() => new SecurityDataStoreCloud());
        private readonly Lazy<ServiceDataStoreCloud> ServiceDataStoreCloudInstance = new Lazy<ServiceDataStoreCloud>(() => new ServiceDataStoreCloud());
        private readonly Lazy<SignInDataStoreCloud> SignInDataStoreCloudInstance = new Lazy<SignInDataStoreCloud>(() => new SignInDataStoreCloud());
        private readonly Lazy<Sous_CategorieDataStoreCloud> Sous_CategorieDataStoreCloudInstance = new Lazy<Sous_CategorieDataStoreCloud>(() => new Sous_CategorieDataStoreCloud());
        /// <summary>
        /// Sous_Categorie and Sous_Sous_Categorie here, plus the Base_Article, Independante and
        /// Avoir variants of Sous_Categorie further on, are five other types besides
        /// CategorieDataStoreCloud. Each has its own instance per service.
        /// </summary>
        private readonly Lazy<Sous_Sous_CategorieDataStoreCloud> Sous_Sous_CategorieDataStoreCloudInstance = new Lazy<Sous_Sous_CategorieDataStoreCloud>(() => new Sous_Sous_CategorieDataStoreCloud());
        private readonly Lazy<Statut_ContratDataStoreCloud> Statut_ContratDataStoreCloudInstance = new Lazy<Statut_ContratDataStoreCloud>(() => new Statut_ContratDataStoreCloud());
        private readonly Lazy<StatutDataStoreCloud> StatutDataStoreCloudInstance = new Lazy<StatutDataStoreCloud>(() => new StatutDataStoreCloud());
        private readonly Lazy<Suivi_CommercialDataStoreCloud> Suivi_CommercialDataStoreCloudInstance = new Lazy<Suivi_CommercialDataStoreCloud>(() => new Suivi_CommercialDataStoreCloud());
        private readonly Lazy<Sous_Categorie_Independante_Base_ArticleDataStoreCloud> Sous_Categorie_Independante_Base_ArticleDataStoreCloudInstance = new Lazy<Sous_Categorie_Independante_Base_ArticleDataStoreCloud>(() => new Sous_Categorie_Independante_Base_ArticleDataStoreCloud());
        private readonly Lazy<Sous_Categorie_Base_ArticleDataStoreCloud> Sous_Categorie_Base_ArticleDataStoreCloudInstance = new Lazy<Sous_Categorie_Base_ArticleDataStoreCloud>(() => new Sous_Categorie_Base_ArticleDataStoreCloud());
        private readonly Lazy<Suivi_Commercial_ContactDataStoreCloud> Suivi_Commercial_ContactDataStoreCloudInstance = new Lazy<Suivi_Commercial_ContactDataStoreCloud>(() => new Suivi_Commercial_ContactDataStoreCloud());
        private readonly Lazy<Pays_Base_ArticleDataStoreCloud> Pays_Base_ArticleDataStoreCloudInstance = new Lazy<Pays_Base_ArticleDataStoreCloud>(() => new Pays_Base_ArticleDataStoreCloud());
        private readonly Lazy<Suivi_Commercial_SalarieDataStoreCloud> Suivi_Commercial_SalarieDataStoreCloudInstance = new Lazy<Suivi_Commercial_SalarieDataStoreCloud>(() => new Suivi_Commercial_SalarieDataStoreCloud());
        private readonly Lazy<SuiviDataStoreCloud> SuiviDataStoreCloudInstance = new Lazy<SuiviDataStoreCloud>(() => new SuiviDataStoreCloud());
        /// <summary>
        /// Tarif_Transport and Tarif_Transport_Tranche are distinct from the plain
        /// TrancheDataStoreCloud declared later. A reader of tranche data must pick the field whose
        /// type matches the code it calls.
        /// </summary>
        private readonly Lazy<Tarif_TransportDataStoreCloud> Tarif_TransportDataStoreCloudInstance = new Lazy<Tarif_TransportDataStoreCloud>(() => new Tarif_TransportDataStoreCloud());
        private readonly Lazy<Tarif_Transport_TrancheDataStoreCloud> Tarif_Transport_TrancheDataStoreCloudInstance = new Lazy<Tarif_Transport_TrancheDataStoreCloud>(() => new Tarif_Transport_TrancheDataStoreCloud());
        private readonly Lazy<TransporteurDataStoreCloud> TransporteurDataStoreCloudInstance = new Lazy<TransporteurDataStoreCloud>(() => new TransporteurDataStoreCloud());
        private readonly Lazy<Type_AdresseDataStoreCloud> Type_AdresseDataStoreCloudInstance = new Lazy<Type_AdresseDataStoreCloud>(() => new Type_AdresseDataStoreCloud());
        private readonly Lazy<Type_ContratDataStoreCloud> Type_ContratDataStoreCloudInstance = new Lazy<Type_ContratDataStoreCloud>(() => new Type_ContratDataStoreCloud());
        private readonly Lazy<Type_EvenementDataStoreCloud> Type_EvenementDataStoreCloudInstance = new Lazy<Type_EvenementDataStoreCloud>(() => new Type_EvenementDataStoreCloud());
        private readonly Lazy<Type_PaletteDataStoreCloud> Type_PaletteDataStoreCloudInstance = new Lazy<Type_PaletteDataStoreCloud>(() => new Type_PaletteDataStoreCloud());
        private readonly Lazy<Unite_VenteDataStoreCloud> Unite_VenteDataStoreCloudInstance = new Lazy<Unite_VenteDataStoreCloud>(() => new Unite_VenteDataStoreCloud());
        private readonly Lazy<SecteurDataStoreCloud> SecteurDataStoreCloudInstance = new Lazy<SecteurDataStoreCloud>(() => new SecteurDataStoreCloud());
        private readonly Lazy<VilleDataStoreCloud> VilleDataStoreCloudInstance = new Lazy<VilleDataStoreCloud>(() => new VilleDataStoreCloud());
        private readonly Lazy<MarqueDataStoreCloud> MarqueDataStoreCloudInstance = new Lazy<MarqueDataStoreCloud>(() => new MarqueDataStoreCloud());
        private readonly Lazy<Etat_EntrepriseDataStoreCloud> Etat_EntrepriseDataStoreCloudInstance = new Lazy<Etat_EntrepriseDataStoreCloud>(() => new Etat_EntrepriseDataStoreCloud());
        private readonly Lazy<IncotermDataStoreCloud> IncotermDataStoreCloudInstance = new Lazy<IncotermDataStoreCloud>(() => new IncotermDataStoreCloud());
        private readonly Lazy<Depot_PaletteDataStoreCloud> Depot_PaletteDataStoreCloudInstance = new Lazy<Depot_PaletteDataStoreCloud>(() => new Depot_PaletteDataStoreCloud());
        /// <summary>
        /// CongeDataStoreCloud and Type_CongeDataStoreCloud follow the same pairing as other Type_
        /// stores in this list: two fields and two objects, with nothing here linking them.
        /// </summary>
        private readonly Lazy<CongeDataStoreCloud> CongeDataStoreCloudInstance = new Lazy<CongeDataStoreCloud>(() => new CongeDataStoreCloud());
        private readonly Lazy<Type_CongeDataStoreCloud> Type_CongeDataStoreCloudInstance = new Lazy<Type_CongeDataStoreCloud>(() => new Type_CongeDataStoreCloud());
        private readonly Lazy<CompositionDataStoreCloud> CompositionDataStoreCloudInstance = new Lazy<CompositionDataStoreCloud>(() => new CompositionDataStoreCloud());
        private readonly Lazy<Taux_TVADataStoreCloud> Taux_TVADataStoreCloudInstance = new Lazy<Taux_TVADataStoreCloud>(() => new Taux_TVADataStoreCloud());
        /// <summary>
        /// Budget, Super_Budget, Super_Budget_Budget, Budget_Piece_Comptable, Budget_Article,
        /// Type_Budget and Type_Paiement_Budget are spread over this list. Each is its own lazily
        /// built store, despite the shared word in their names.
        /// </summary>
        private readonly Lazy<BudgetDataStoreCloud> BudgetDataStoreCloudInstance = new Lazy<BudgetDataStoreCloud>(() => new BudgetDataStoreCloud());
        private readonly Lazy<Prix_Achat_ArticleDataStoreCloud> Prix_Achat_ArticleDataStoreCloudInstance = new Lazy<Prix_Achat_ArticleDataStoreCloud>(() => new Prix_Achat_ArticleDataStoreCloud());
        private readonly Lazy<Transporteur_Sous_TraitanceDataStoreCloud> Transporteur_Sous_TraitanceDataStoreCloudInstance = new Lazy<Transporteur_Sous_TraitanceDataStoreCloud>(() => new Transporteur_Sous_TraitanceDataStoreCloud());
        private readonly Lazy<Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud> Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloudInstance = new Lazy<Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud>(() => new Prix_Euro_Kilo_Emballage_MateriauxDataStoreCloud());
        private readonly Lazy<Salarie_SalaireDataStoreCloud> Salarie_SalaireDataStoreCloudInstance = new Lazy<Salarie_SalaireDataStoreCloud>(() => new Salarie_SalaireDataStoreCloud());
        private readonly Lazy<Contact_ProspectDataStoreCloud> Contact_ProspectDataStoreCloudInstance = new Lazy<Contact_ProspectDataStoreCloud>(() => new Contact_ProspectDataStoreCloud());
        private readonly Lazy<Article_Reservation_TicketDataStoreCloud> Article_Reservation_TicketDataStoreCloudInstance = new Lazy<Article_Reservation_TicketDataStoreCloud>(() => new Article_Reservation_TicketDataStoreCloud());
        private readonly Lazy<Super_BudgetDataStoreCloud> Super_BudgetDataStoreCloudInstance = new Lazy<Super_BudgetDataStoreCloud>(() => new Super_BudgetDataStoreCloud());
        private readonly Lazy<GammeDataStoreCloud> GammeDataStoreCloudInstance = new Lazy<GammeDataStoreCloud>(() => new GammeDataStoreCloud());
        private readonly Lazy<Type_RemiseDataStoreCloud> Type_RemiseDataStoreCloudInstance = new Lazy<Type_RemiseDataStoreCloud>(() => new Type_RemiseDataStoreCloud());
        private readonly Lazy<Type_BudgetDataStoreCloud> Type_BudgetDataStoreCloudInstance = new Lazy<Type_BudgetDataStoreCloud>(() => new Type_BudgetDataStoreCloud());
        private readonly Lazy<Type_Paiement_BudgetDataStoreCloud> Type_Paiement_BudgetDataStoreCloudInstance = new Lazy<Type_Paiement_BudgetDataStoreCloud>(() => new Type_Paiement_BudgetDataStoreCloud());
        private readonly Lazy<Ordre_Transport_Type_PaletteDataStoreCloud> Ordre_Transport_Type_PaletteDataStoreCloudInstance = new Lazy<Ordre_Transport_Type_PaletteDataStoreCloud>(() => new Ordre_Transport_Type_PaletteDataStoreCloud());
        private readonly Lazy<Type_Plan_ControleDataStoreCloud> Type_Plan_ControleDataStoreCloudInstance = new Lazy<Type_Plan_ControleDataStoreCloud>(() => new Type_Plan_ControleDataStoreCloud());
        private readonly Lazy<Veille_SanitaireDataStoreCloud> Veille_SanitaireDataStoreCloudInstance = new Lazy<Veille_SanitaireDataStoreCloud>(() => new Veille_SanitaireDataStoreCloud());
        private readonly Lazy<Veille_ReglementaireDataStoreCloud> Veille_ReglementaireDataStoreCloudInstance = new Lazy<Veille_ReglementaireDataStoreCloud>(() => new Veille_ReglementaireDataStoreCloud());
        private readonly Lazy<Plan_ControleDataStoreCloud> Plan_ControleDataStoreCloudInstance = new Lazy<Plan_ControleDataStoreCloud>(() => new Plan_ControleDataStoreCloud());
        private readonly Lazy<Bulletin_AnalyseDataStoreCloud> Bulletin_AnalyseDataStoreCloudInstance = new Lazy<Bulletin_AnalyseDataStoreCloud>(() => new Bulletin_AnalyseDataStoreCloud());
        private readonly Lazy<Amelioration_ContinueDataStoreCloud> Amelioration_ContinueDataStoreCloudInstance = new Lazy<Amelioration_ContinueDataStoreCloud>(() => new Amelioration_ContinueDataStoreCloud());
        /// <summary>
        /// Type_FAF, FAF and FAF_Article are separate fields. Reading the FAF store does not build
        /// its article or type stores.
        /// </summary>
        private readonly Lazy<Type_FAFDataStoreCloud> Type_FAFDataStoreCloudInstance = new Lazy<Type_FAFDataStoreCloud>(() => new Type_FAFDataStoreCloud());
        private readonly Lazy<Type_Cout_SupplementaireDataStoreCloud> Type_Cout_SupplementaireDataStoreCloudInstance = new Lazy<Type_Cout_SupplementaireDataStoreCloud>(() => new Type_Cout_SupplementaireDataStoreCloud());
        private readonly Lazy<TrancheDataStoreCloud> TrancheDataStoreCloudInstance = new Lazy<TrancheDataStoreCloud>(() => new TrancheDataStoreCloud());
        private readonly Lazy<FAFDataStoreCloud> FAFDataStoreCloudInstance = new Lazy<FAFDataStoreCloud>(() => new FAFDataStoreCloud());
        private readonly Lazy<Commentaire_ArticleDataStoreCloud> Commentaire_ArticleDataStoreCloudInstance = new Lazy<Commentaire_ArticleDataStoreCloud>(() => new Commentaire_ArticleDataStoreCloud());
        private readonly Lazy<Commentaire_Article_Commande_FournisseurDataStoreCloud> Commentaire_Article_Commande_FournisseurDataStoreCloudInstance = new Lazy<Commentaire_Article_Commande_FournisseurDataStoreCloud>(() => new Commentaire_Article_Commande_FournisseurDataStoreCloud());
        private readonly Lazy<FAF_ArticleDataStoreCloud> FAF_ArticleDataStoreCloudInstance = new Lazy<FAF_ArticleDataStoreCloud>(() => new FAF_ArticleDataStoreCloud());
        private readonly Lazy<Cout_SupplementaireDataStoreCloud> Cout_SupplementaireDataStoreCloudInstance = new Lazy<Cout_SupplementaireDataStoreCloud>(() => new Cout_SupplementaireDataStoreCloud());
        private readonly Lazy<ConteneurDataStoreCloud> ConteneurDataStoreCloudInstance = new Lazy<ConteneurDataStoreCloud>(() => new ConteneurDataStoreCloud());
        private readonly Lazy<Detail_ConteneurDataStoreCloud> Detail_ConteneurDataStoreCloudInstance = new Lazy<Detail_ConteneurDataStoreCloud>(() => new Detail_ConteneurDataStoreCloud());
        private readonly Lazy<Facture_Transitaire_ConteneurDataStoreCloud> Facture_Transitaire_ConteneurDataStoreCloudInstance = new Lazy<Facture_Transitaire_ConteneurDataStoreCloud>(() => new Facture_Transitaire_ConteneurDataStoreCloud());
        private readonly Lazy<Budget_ArticleDataStoreCloud> Budget_ArticleDataStoreCloudInstance = new Lazy<Budget_ArticleDataStoreCloud>(() => new Budget_ArticleDataStoreCloud());
        private readonly Lazy<Commande_Type_PaletteDataStoreCloud> Commande_Type_PaletteDataStoreCloudInstance = new Lazy<Commande_Type_PaletteDataStoreCloud>(() => new Commande_Type_PaletteDataStoreCloud());
        private readonly Lazy<Type_ConditionnementDataStoreCloud> Type_ConditionnementDataStoreCloudInstance = new Lazy<Type_ConditionnementDataStoreCloud>(() => new Type_ConditionnementDataStoreCloud());
        private readonly Lazy<Type_Mouvement_InterneDataStoreCloud> Type_Mouvement_InterneDataStoreCloudInstance = new Lazy<Type_Mouvement_InterneDataStoreCloud>(() => new Type_Mouvement_InterneDataStoreCloud());
        private readonly Lazy<Vue_Palette_Calcul_SoldeDataStoreCloud> Vue_Palette_Calcul_SoldeDataStoreCloudInstance = new Lazy<Vue_Palette_Calcul_SoldeDataStoreCloud>(() => new Vue_Palette_Calcul_SoldeDataStoreCloud());
        private readonly Lazy<Vue_Adresse_Depot_LibreDataStoreCloud> Vue_Adresse_Depot_LibreDataStoreCloudInstance = new Lazy<Vue_Adresse_Depot_LibreDataStoreCloud>(() => new Vue_Adresse_Depot_LibreDataStoreCloud());
        private readonly Lazy<Vue_Historique_Prix_Achat_ArticleDataStoreCloud> Vue_Historique_Prix_Achat_ArticleDataStoreCloudInstance = new Lazy<Vue_Historique_Prix_Achat_ArticleDataStoreCloud>(() => new Vue_Historique_Prix_Achat_ArticleDataStoreCloud());
        private readonly Lazy<Article_ArticleDataStoreCloud> Article_ArticleDataStoreCloudInstance = new Lazy<Article_ArticleDataStoreCloud>(() => new Article_ArticleDataStoreCloud());
        private readonly Lazy<Client_ArticleDataStoreCloud> Client_ArticleDataStoreCloudInstance = new Lazy<Client_ArticleDataStoreCloud>(() => new Client_ArticleDataStoreCloud());
        private readonly Lazy<Client_Article_RHDDataStoreCloud> Client_Article_RHDDataStoreCloudInstance = new Lazy<Client_Article_RHDDataStoreCloud>(() => new Client_Article_RHDDataStoreCloud());
        /// <summary>
        /// CPV, CPV_Client and CPV_Article are three fields, so three constructor calls at most,
        /// each made only if its field is read.
        /// </summary>
        private readonly Lazy<CPVDataStoreCloud> CPVDataStoreCloudInstance = new Lazy<CPVDataStoreCloud>(() => new CPVDataStoreCloud());
        private readonly Lazy<CPV_ClientDataStoreCloud> CPV_ClientDataStoreCloudInstance = new Lazy<CPV_ClientDataStoreCloud>(() => new CPV_ClientDataStoreCloud());
        private readonly Lazy<CPV_ArticleDataStoreCloud> CPV_ArticleDataStoreCloudInstance = new Lazy<CPV_ArticleDataStoreCloud>(() => new CPV_ArticleDataStoreCloud());
        /// <summary>
        /// The Promo_Fournisseur_Cascade pair, the RFA fields, the Gamme_Ristourne and
        /// Ristourne_Fournisseur fields and the Promo fields that follow make up a long run of
        /// related names. Each line still stands alone, and reordering them changes nothing.
        /// </summary>
        private readonly Lazy<Promo_Fournisseur_CascadeDataStoreCloud> Promo_Fournisseur_CascadeDataStoreCloudInstance = new Lazy<Promo_Fournisseur_CascadeDataStoreCloud>(() => new Promo_Fournisseur_CascadeDataStoreCloud());
        private readonly Lazy<Promo_Fournisseur_Cascade_ArticleDataStoreCloud> Promo_Fournisseur_Cascade_ArticleDataStoreCloudInstance = new Lazy<Promo_Fournisseur_Cascade_ArticleDataStoreCloud>(() => new Promo_Fournisseur_Cascade_ArticleDataStoreCloud());
        private readonly Lazy<RFADataStoreCloud> RFADataStoreCloudInstance = new Lazy<RFADataStoreCloud>(() => new RFADataStoreCloud());
        private readonly Lazy<RFA_ClientDataStoreCloud> RFA_ClientDataStoreCloudInstance = new Lazy<RFA_ClientDataStoreCloud>(() => new RFA_ClientDataStoreCloud());
        private readonly Lazy<RFA_Client_ExclusDataStoreCloud> RFA_Client_ExclusDataStoreCloudInstance = new Lazy<RFA_Client_ExclusDataStoreCloud>(() => new RFA_Client_ExclusDataStoreCloud());
        private readonly Lazy<Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud> Reservation_Quantite_Detail_Contrat_VenteDataStoreCloudInstance = new Lazy<Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud>(() => new Reservation_Quantite_Detail_Contrat_VenteDataStoreCloud());
        private readonly Lazy<Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud> Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloudInstance = new Lazy<Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud>(() => new Commentaire_Article_Commande_Fournisseur_ClientDataStoreCloud());
        private readonly Lazy<RFA_ArticleDataStoreCloud> RFA_ArticleDataStoreCloudInstance = new Lazy<RFA_ArticleDataStoreCloud>(() => new RFA_ArticleDataStoreCloud());
        private readonly Lazy<Gamme_Ristourne_ArticleDataStoreCloud> Gamme_Ristourne_ArticleDataStoreCloudInstance = new Lazy<Gamme_Ristourne_ArticleDataStoreCloud>(() => new Gamme_Ristourne_ArticleDataStoreCloud());
        private readonly Lazy<RFA_Gamme_RistourneDataStoreCloud> RFA_Gamme_RistourneDataStoreCloudInstance = new Lazy<RFA_Gamme_RistourneDataStoreCloud>(() => new RFA_Gamme_RistourneDataStoreCloud());
        private readonly Lazy<RFA_Gamme_Ristourne_ExcluesDataStoreCloud> RFA_Gamme_Ristourne_ExcluesDataStoreCloudInstance = new Lazy<RFA_Gamme_Ristourne_ExcluesDataStoreCloud>(() => new RFA_Gamme_Ristourne_ExcluesDataStoreCloud());
        private readonly Lazy<Ristourne_FournisseurDataStoreCloud> Ristourne_FournisseurDataStoreCloudInstance = new Lazy<Ristourne_FournisseurDataStoreCloud>(() => new Ristourne_FournisseurDataStoreCloud());
        private readonly Lazy<Ristourne_Fournisseur_ClientDataStoreCloud> Ristourne_Fournisseur_ClientDataStoreCloudInstance = new Lazy<Ristourne_Fournisseur_ClientDataStoreCloud>(() => new Ristourne_Fournisseur_ClientDataStoreCloud());
        private readonly Lazy<Ristourne_Fournisseur_ArticleDataStoreCloud> Ristourne_Fournisseur_ArticleDataStoreCloudInstance = new Lazy<Ristourne_Fournisseur_ArticleDataStoreCloud>(() => new Ristourne_Fournisseur_ArticleDataStoreCloud());
        private readonly Lazy<PromoDataStoreCloud> PromoDataStoreCloudInstance = new Lazy<PromoDataStoreCloud>(() => new PromoDataStoreCloud());
        private readonly Lazy<Promo_ClientDataStoreCloud> Promo_ClientDataStoreCloudInstance = new Lazy<Promo_ClientDataStoreCloud>(() => new Promo_ClientDataStoreCloud());
        private readonly Lazy<Promo_FournisseurDataStoreCloud> Promo_FournisseurDataStoreCloudInstance = new Lazy<Promo_FournisseurDataStoreCloud>(() => new Promo_FournisseurDataStoreCloud());
        private readonly Lazy<Promo_ArticleDataStoreCloud> Promo_ArticleDataStoreCloudInstance = new Lazy<Promo_ArticleDataStoreCloud>(() => new Promo_ArticleDataStoreCloud());
        private readonly Lazy<Sous_Categorie_IndependanteDataStoreCloud> Sous_Categorie_IndependanteDataStoreCloudInstance = new Lazy<Sous_Categorie_IndependanteDataStoreCloud>(() => new Sous_Categorie_IndependanteDataStoreCloud());
        /// <summary>
        /// Ticket, Type_Ticket, Utilisateur_Type_Ticket, Assignation_Ticket, Statut_Ticket,
        /// Ticket_Demandeur and Article_Reservation_Ticket are seven separate stores. A screen
        /// touching several of them builds each one on its first read.
        /// </summary>
        private readonly Lazy<TicketDataStoreCloud> TicketDataStoreCloudInstance = new Lazy<TicketDataStoreCloud>(() => new TicketDataStoreCloud());
        private readonly Lazy<Type_TicketDataStoreCloud> Type_TicketDataStoreCloudInstance = new Lazy<Type_TicketDataStoreCloud>(() => new Type_TicketDataStoreCloud());
        private readonly Lazy<Type_ClientDataStoreCloud> Type_ClientDataStoreCloudInstance = new Lazy<Type_ClientDataStoreCloud>(() => new Type_ClientDataStoreCloud());
        private readonly Lazy<Utilisateur_Type_TicketDataStoreCloud> Utilisateur_Type_TicketDataStoreCloudInstance = new Lazy<Utilisateur_Type_TicketDataStoreCloud>(() => new Utilisateur_Type_TicketDataStoreCloud());
        private readonly Lazy<Contrat_DateDataStoreCloud> Contrat_DateDataStoreCloudInstance = new Lazy<Contrat_DateDataStoreCloud>(() => new Contrat_DateDataStoreCloud());
        private readonly Lazy<Contrat_Date_ClientDataStoreCloud> Contrat_Date_ClientDataStoreCloudInstance = new Lazy<Contrat_Date_ClientDataStoreCloud>(() => new Contrat_Date_ClientDataStoreCloud());
        private readonly Lazy<Contrat_Date_ArticleDataStoreCloud> Contrat_Date_ArticleDataStoreCloudInstance = new Lazy<Contrat_Date_ArticleDataStoreCloud>(() => new Contrat_Date_ArticleDataStoreCloud());
        private readonly Lazy<Reclamation_ContenuDataStoreCloud> Reclamation_ContenuDataStoreCloudInstance = new Lazy<Reclamation_ContenuDataStoreCloud>(() => new Reclamation_ContenuDataStoreCloud());
        private readonly Lazy<ReclamationDataStoreCloud> ReclamationDataStoreCloudInstance = new Lazy<ReclamationDataStoreCloud>(() => new ReclamationDataStoreCloud());
        private readonly Lazy<Sous_Categorie_AvoirDataStoreCloud> Sous_Categorie_AvoirDataStoreCloudInstance = new Lazy<Sous_Categorie_AvoirDataStoreCloud>(() => new Sous_Categorie_AvoirDataStoreCloud());
        /// <summary>
        /// Commission_MOM and Commission_MOM_Client are independent fields. MOM_Numero_Ligne_SSCC
        /// near the top is a third, unrelated one as far as this file shows.
        /// </summary>
        private readonly Lazy<Commission_MOMDataStoreCloud> Commission_MOMDataStoreCloudInstance = new Lazy<Commission_MOMDataStoreCloud>(() => new Commission_MOMDataStoreCloud());
        private readonly Lazy<Commission_MOM_ClientDataStoreCloud> Commission_MOM_ClientDataStoreCloudInstance = new Lazy<Commission_MOM_ClientDataStoreCloud>(() => new Commission_MOM_ClientDataStoreCloud());
        private readonly Lazy<Super_Budget_BudgetDataStoreCloud> Super_Budget_BudgetDataStoreCloudInstance = new Lazy<Super_Budget_BudgetDataStoreCloud>(() => new Super_Budget_BudgetDataStoreCloud());
        /// <summary>
        /// The Enveloppe_Dollar fields, Reservation_Dollar, Deblocage_Financier_Enveloppe and
        /// Option_Dollar further down are each built lazily and kept for the life of the service,
        /// so any data they hold internally can outlive a single call.
        /// </summary>
        private readonly Lazy<Enveloppe_Dollar_Facture_FournisseurDataStoreCloud> Enveloppe_Dollar_Facture_FournisseurDataStoreCloudInstance = new Lazy<Enveloppe_Dollar_Facture_FournisseurDataStoreCloud>(() => new Enveloppe_Dollar_Facture_FournisseurDataStoreCloud());
        private readonly Lazy<Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud> Enveloppe_Dollar_Avoir_FournisseurDataStoreCloudInstance = new Lazy<Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud>(() => new Enveloppe_Dollar_Avoir_FournisseurDataStoreCloud());
        private readonly Lazy<Enveloppe_DollarDataStoreCloud> Enveloppe_DollarDataStoreCloudInstance = new Lazy<Enveloppe_DollarDataStoreCloud>(() => new Enveloppe_DollarDataStoreCloud());
        private readonly Lazy<Reservation_DollarDataStoreCloud> Reservation_DollarDataStoreCloudInstance = new Lazy<Reservation_DollarDataStoreCloud>(() => new Reservation_DollarDataStoreCloud());
        private readonly Lazy<Deblocage_Financier_EnveloppeDataStoreCloud> Deblocage_Financier_EnveloppeDataStoreCloudInstance = new Lazy<Deblocage_Financier_EnveloppeDataStoreCloud>(() => new Deblocage_Financier_EnveloppeDataStoreCloud());
        private readonly Lazy<Assignation_TicketDataStoreCloud> Assignation_TicketDataStoreCloudInstance = new Lazy<Assignation_TicketDataStoreCloud>(() => new Assignation_TicketDataStoreCloud());
        private readonly Lazy<Statut_TicketDataStoreCloud> Statut_TicketDataStoreCloudInstance = new Lazy<Statut_TicketDataStoreCloud>(() => new Statut_TicketDataStoreCloud());
        private readonly Lazy<CHATDataStoreCloud> CHATDataStoreCloudInstance = new Lazy<CHATDataStoreCloud>(() => new CHATDataStoreCloud());
        private readonly Lazy<FILE_LAPSDataStoreCloud> FILE_LAPSDataStoreCloudInstance = new Lazy<FILE_LAPSDataStoreCloud>(() => new FILE_LAPSDataStoreCloud());
        private readonly Lazy<SUIVI_LAPSDataStoreCloud> SUIVI_LAPSDataStoreCloudInstance = new Lazy<SUIVI_LAPSDataStoreCloud>(() => new SUIVI_LAPSDataStoreCloud());
        private readonly Lazy<NotificationDataStoreCloud> NotificationDataStoreCloudInstance = new Lazy<NotificationDataStoreCloud>(() => new NotificationDataStoreCloud());
        private readonly Lazy<Entreprise_EvaluationDataStoreCloud> Entreprise_EvaluationDataStoreCloudInstance = new Lazy<Entreprise_EvaluationDataStoreCloud>(() => new Entreprise_EvaluationDataStoreCloud());
        private readonly Lazy<Secteur_PrestataireDataStoreCloud> Secteur_PrestataireDataStoreCloudInstance = new Lazy<Secteur_PrestataireDataStoreCloud>(() => new Secteur_PrestataireDataStoreCloud());
        /// <summary>
        /// Secteur_Prestataire, Prestataire, Contrat_Prestataire, Visite_Prestataire,
        /// Contrat_Prestataire_Materiel_Entreprise and Periode_Contrat_Prestataire share a name but
        /// not a field. Each constructor runs separately.
        /// </summary>
        private readonly Lazy<PrestataireDataStoreCloud> PrestataireDataStoreCloudInstance = new Lazy<PrestataireDataStoreCloud>(() => new PrestataireDataStoreCloud());
        private readonly Lazy<Palette_ReservationDataStoreCloud> Palette_ReservationDataStoreCloudInstance = new Lazy<Palette_ReservationDataStoreCloud>(() => new Palette_ReservationDataStoreCloud());
        private readonly Lazy<Palette_Reservation_ClientDataStoreCloud> Palette_Reservation_ClientDataStoreCloudInstance = new Lazy<Palette_Reservation_ClientDataStoreCloud>(() => new Palette_Reservation_ClientDataStoreCloud());
        private readonly Lazy<Palette_Reservation_PaletteDataStoreCloud> Palette_Reservation_PaletteDataStoreCloudInstance = new Lazy<Palette_Reservation_PaletteDataStoreCloud>(() => new Palette_Reservation_PaletteDataStoreCloud());
        private readonly Lazy<LastSaveDataStoreCloud> LastSaveDataStoreCloudInstance = new Lazy<LastSaveDataStoreCloud>(() => new LastSaveDataStoreCloud());
        private readonly Lazy<Materiel_EntrepriseDataStoreCloud> Materiel_EntrepriseDataStoreCloudInstance = new Lazy<Materiel_EntrepriseDataStoreCloud>(() => new Materiel_EntrepriseDataStoreCloud());
        private readonly Lazy<Contrat_PrestataireDataStoreCloud> Contrat_PrestataireDataStoreCloudInstance = new Lazy<Contrat_PrestataireDataStoreCloud>(() => new Contrat_PrestataireDataStoreCloud());
        private readonly Lazy<Visite_PrestataireDataStoreCloud> Visite_PrestataireDataStoreCloudInstance = new Lazy<Visite_PrestataireDataStoreCloud>(() => new Visite_PrestataireDataStoreCloud());
        private readonly Lazy<Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud> Contrat_Prestataire_Materiel_EntrepriseDataStoreCloudInstance = new Lazy<Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud>(() => new Contrat_Prestataire_Materiel_EntrepriseDataStoreCloud());
        private readonly Lazy<Periode_Contrat_PrestataireDataStoreCloud> Periode_Contrat_PrestataireDataStoreCloudInstance = new Lazy<Periode_Contrat_PrestataireDataStoreCloud>(() => new Periode_Contrat_PrestataireDataStoreCloud());
        /// <summary>
        /// ComAchat, ComAchat_Salarie and ComAchat_Contenu are three stores. Building the ComAchat
        /// store leaves the other two unbuilt until read.
        /// </summary>
        private readonly Lazy<ComAchatDataStoreCloud> ComAchatDataStoreCloudInstance = new Lazy<ComAchatDataStoreCloud>(() => new ComAchatDataStoreCloud());
        private readonly Lazy<ComAchat_SalarieDataStoreCloud> ComAchat_SalarieDataStoreCloudInstance = new Lazy<ComAchat_SalarieDataStoreCloud>(() => new ComAchat_SalarieDataStoreCloud());
        private readonly Lazy<ComAchat_ContenuDataStoreCloud> ComAchat_ContenuDataStoreCloudInstance = new Lazy<ComAchat_ContenuDataStoreCloud>(() => new ComAchat_ContenuDataStoreCloud());
        /// <summary>
        /// The three TDB_ stores, including TDB_Stockage_Temporary, are kept per service like the
        /// rest. A store whose name suggests temporary use still lives as long as this
        /// DataAccessService.
        /// </summary>
        private readonly Lazy<TDB_CommerceDataStoreCloud> TDB_CommerceDataStoreCloudInstance = new Lazy<TDB_CommerceDataStoreCloud>(() => new TDB_CommerceDataStoreCloud());
        private readonly Lazy<TDB_DirectionDataStoreCloud> TDB_DirectionDataStoreCloudInstance = new Lazy<TDB_DirectionDataStoreCloud>(() => new TDB_DirectionDataStoreCloud());
        private readonly Lazy<TDB_Stockage_TemporaryDataStoreCloud> TDB_Stockage_TemporaryDataStoreCloudInstance = new Lazy<TDB_Stockage_TemporaryDataStoreCloud>(() => new TDB_Stockage_TemporaryDataStoreCloud());
        private readonly Lazy<MailToSendDataStoreCloud> MailToSendDataStoreCloudInstance = new Lazy<MailToSendDataStoreCloud>(() => new MailToSendDataStoreCloud());
        private readonly Lazy<Reservation_CampagneDataStoreCloud> Reservation_CampagneDataStoreCloudInstance = new Lazy<Reservation_CampagneDataStoreCloud>(() => new Reservation_CampagneDataStoreCloud());
        private readonly Lazy<Reservation_QuantiteDataStoreCloud> Reservation_QuantiteDataStoreCloudInstance = new Lazy<Reservation_QuantiteDataStoreCloud>(() => new Reservation_QuantiteDataStoreCloud());
        private readonly Lazy<Veille_Sanitaire_FournisseurDataStoreCloud> Veille_Sanitaire_FournisseurDataStoreCloudInstance = new Lazy<Veille_Sanitaire_FournisseurDataStoreCloud>(() => new Veille_Sanitaire_FournisseurDataStoreCloud());
        private readonly Lazy<Veille_Reglementaire_FournisseurDataStoreCloud> Veille_Reglementaire_FournisseurDataStoreCloudInstance = new Lazy<Veille_Reglementaire_FournisseurDataStoreCloud>(() => new Veille_Reglementaire_FournisseurDataStoreCloud());
        private readonly Lazy<Validation_EtiquetteDataStoreCloud> Validation_EtiquetteDataStoreCloudInstance = new Lazy<Validation_EtiquetteDataStoreCloud>(() => new Validation_EtiquetteDataStoreCloud());
        private readonly Lazy<Validation_Etiquette_Controle_DetailDataStoreCloud> Validation_Etiquette_Controle_DetailDataStoreCloudInstance = new Lazy<Validation_Etiquette_Controle_DetailDataStoreCloud>(() => new Validation_Etiquette_Controle_DetailDataStoreCloud());
        private readonly Lazy<LastSaveHistoryDataStoreCloud> LastSaveHistoryDataStoreCloudInstance = new Lazy<LastSaveHistoryDataStoreCloud>(() => new LastSaveHistoryDataStoreCloud());
        /// <summary>
        /// Caracteristique_Physico_Chimique, Contaminant, Categorie_Caracteristique,
        /// Caracteristique and the three Article_ variants that follow are seven fields. Each holds
        /// at most one store per service.
        /// </summary>
        private readonly Lazy<Caracteristique_Physico_ChimiqueDataStoreCloud> Caracteristique_Physico_ChimiqueDataStoreCloudInstance = new Lazy<Caracteristique_Physico_ChimiqueDataStoreCloud>(() => new Caracteristique_Physico_ChimiqueDataStoreCloud());
        private readonly Lazy<ContaminantDataStoreCloud> ContaminantDataStoreCloudInstance = new Lazy<ContaminantDataStoreCloud>(() => new ContaminantDataStoreCloud());
        private readonly Lazy<Categorie_CaracteristiqueDataStoreCloud> Categorie_CaracteristiqueDataStoreCloudInstance = new Lazy<Categorie_CaracteristiqueDataStoreCloud>(() => new Categorie_CaracteristiqueDataStoreCloud());
        private readonly Lazy<CaracteristiqueDataStoreCloud> CaracteristiqueDataStoreCloudInstance = new Lazy<CaracteristiqueDataStoreCloud>(() => new CaracteristiqueDataStoreCloud());
        private readonly Lazy<Article_Caracteristique_Physico_ChimiqueDataStoreCloud> Article_Caracteristique_Physico_ChimiqueDataStoreCloudInstance = new Lazy<Article_Caracteristique_Physico_ChimiqueDataStoreCloud>(() => new Article_Caracteristique_Physico_ChimiqueDataStoreCloud());
        private readonly Lazy<Article_CaracteristiqueDataStoreCloud> Article_CaracteristiqueDataStoreCloudInstance = new Lazy<Article_CaracteristiqueDataStoreCloud>(() => new Article_CaracteristiqueDataStoreCloud());
        private readonly Lazy<Article_ContaminantDataStoreCloud> Article_ContaminantDataStoreCloudInstance = new Lazy<Article_ContaminantDataStoreCloud>(() => new Article_ContaminantDataStoreCloud());
        private readonly Lazy<CitationDataStoreCloud> CitationDataStoreCloudInstance = new Lazy<CitationDataStoreCloud>(() => new CitationDataStoreCloud());
        private readonly Lazy<Message_AccueilDataStoreCloud> Message_AccueilDataStoreCloudInstance = new Lazy<Message_AccueilDataStoreCloud>(() => new Message_AccueilDataStoreCloud());
        private readonly Lazy<AbonnementDataStoreCloud> AbonnementDataStoreCloudInstance = new Lazy<AbonnementDataStoreCloud>(() => new AbonnementDataStoreCloud());
        private readonly Lazy<Regroupement_ComptableDataStoreCloud> Regroupement_ComptableDataStoreCloudInstance = new Lazy<Regroupement_ComptableDataStoreCloud>(() => new Regroupement_ComptableDataStoreCloud());
        private readonly Lazy<Compte_ComptableDataStoreCloud> Compte_ComptableDataStoreCloudInstance = new Lazy<Compte_ComptableDataStoreCloud>(() => new Compte_ComptableDataStoreCloud());
        private readonly Lazy<Abonnement_Affichage_CalendaireDataStoreCloud> Abonnement_Affichage_CalendaireDataStoreCloudInstance = new Lazy<Abonnement_Affichage_CalendaireDataStoreCloud>(() => new Abonnement_Affichage_CalendaireDataStoreCloud());
        private readonly Lazy<Bilan_Affichage_CalendaireDataStoreCloud> Bilan_Affichage_CalendaireDataStoreCloudInstance = new Lazy<Bilan_Affichage_CalendaireDataStoreCloud>(() => new Bilan_Affichage_CalendaireDataStoreCloud());
        private readonly Lazy<Ticket_DemandeurDataStoreCloud> Ticket_DemandeurDataStoreCloudInstance = new Lazy<Ticket_DemandeurDataStoreCloud>(() => new Ticket_DemandeurDataStoreCloud());
        private readonly Lazy<VisuReportTelerikDataStoreCloud> VisuReportTelerikDataStoreCloudInstance = new Lazy<VisuReportTelerikDataStoreCloud>(() => new VisuReportTelerikDataStoreCloud());
        /// <summary>
        /// The six Inventaire_Historique_ fields, for Ecart_Lot, Ecart_DLUO, Ecart_Adresse,
        /// Ecart_Quantite, NoMoreExist and NewlyExist, are distinct types. Code handling all of
        /// them triggers up to six constructions.
        /// </summary>
        private readonly Lazy<Inventaire_Historique_Ecart_LotDataStoreCloud> Inventaire_Historique_Ecart_LotDataStoreCloudInstance = new Lazy<Inventaire_Historique_Ecart_LotDataStoreCloud>(() => new Inventaire_Historique_Ecart_LotDataStoreCloud());
        private readonly Lazy<Inventaire_Historique_Ecart_DLUODataStoreCloud> Inventaire_Historique_Ecart_DLUODataStoreCloudInstance = new Lazy<Inventaire_Historique_Ecart_DLUODataStoreCloud>(() => new Inventaire_Historique_Ecart_DLUODataStoreCloud());
        private readonly Lazy<Inventaire_Historique_Ecart_AdresseDataStoreCloud> Inventaire_Historique_Ecart_AdresseDataStoreCloudInstance = new Lazy<Inventaire_Historique_Ecart_AdresseDataStoreCloud>(() => new Inventaire_Historique_Ecart_AdresseDataStoreCloud());
        private readonly Lazy<Inventaire_Historique_Ecart_QuantiteDataStoreCloud> Inventaire_Historique_Ecart_QuantiteDataStoreCloudInstance = new Lazy<Inventaire_Historique_Ecart_QuantiteDataStoreCloud>(() => new Inventaire_Historique_Ecart_QuantiteDataStoreCloud());
        private readonly Lazy<Inventaire_Historique_NoMoreExistDataStoreCloud> Inventaire_Historique_NoMoreExistDataStoreCloudInstance = new Lazy<Inventaire_Historique_NoMoreExistDataStoreCloud>(() => new Inventaire_Historique_NoMoreExistDataStoreCloud());
        private readonly Lazy<Inventaire_Historique_NewlyExistDataStoreCloud> Inventaire_Historique_NewlyExistDataStoreCloudInstance = new Lazy<Inventaire_Historique_NewlyExistDataStoreCloud>(() => new Inventaire_Historique_NewlyExistDataStoreCloud());
        private readonly Lazy<Option_DollarDataStoreCloud> Option_DollarDataStoreCloudInstance = new Lazy<Option_DollarDataStoreCloud>(() => new Option_DollarDataStoreCloud());
        private readonly Lazy<Point_De_TermeDataStoreCloud> Point_De_TermeDataStoreCloudInstance = new Lazy<Point_De_TermeDataStoreCloud>(() => new Point_De_TermeDataStoreCloud());
        private readonly Lazy<Barometre_SocialDataStoreCloud> Barometre_SocialDataStoreCloudInstance = new Lazy<Barometre_SocialDataStoreCloud>(() => new Barometre_SocialDataStoreCloud());
        private readonly Lazy<Client_TransporteurDataStoreCloud> Client_TransporteurDataStoreCloudInstance = new Lazy<Client_TransporteurDataStoreCloud>(() => new Client_TransporteurDataStoreCloud());
        private readonly Lazy<Emballage_MateriauxDataStoreCloud> Emballage_MateriauxDataStoreCloudInstance = new Lazy<Emballage_MateriauxDataStoreCloud>(() => new Emballage_MateriauxDataStoreCloud());
        private readonly Lazy<Nomenclature_Eco_EmballageDataStoreCloud> Nomenclature_Eco_EmballageDataStoreCloudInstance = new Lazy<Nomenclature_Eco_EmballageDataStoreCloud>(() => new Nomenclature_Eco_EmballageDataStoreCloud());
        private readonly Lazy<Fournisseur_FermetureDataStoreCloud> Fournisseur_FermetureDataStoreCloudInstance = new Lazy<Fournisseur_FermetureDataStoreCloud>(() => new Fournisseur_FermetureDataStoreCloud());
        private readonly Lazy<Palette_ItemsDataStoreCloud> Palette_ItemsDataStoreCloudInstance = new Lazy<Palette_ItemsDataStoreCloud>(() => new Palette_ItemsDataStoreCloud());
        private readonly Lazy<Limite_Preparation_CadencierDataStoreCloud> Limite_Preparation_CadencierDataStoreCloudInstance = new Lazy<Limite_Preparation_CadencierDataStoreCloud>(() => new Limite_Preparation_CadencierDataStoreCloud());
        private readonly Lazy<Article_Emballage_MateriauxDataStoreCloud> Article_Emballage_MateriauxDataStoreCloudInstance = new Lazy<Article_Emballage_MateriauxDataStoreCloud>(() => new Article_Emballage_MateriauxDataStoreCloud());
        private readonly Lazy<Vue_Reception_Palette_Items_ListDataStoreCloud> Vue_Reception_Palette_Items_ListDataStoreCloudInstance = new Lazy<Vue_Reception_Palette_Items_ListDataStoreCloud>(() => new Vue_Reception_Palette_Items_ListDataStoreCloud());
        private readonly Lazy<Fournisseur_Fermeture_AdresseDataStoreCloud> Fournisseur_Fermeture_AdresseDataStoreCloudInstance = new Lazy<Fournisseur_Fermeture_AdresseDataStoreCloud>(() => new Fournisseur_Fermeture_AdresseDataStoreCloud());
        private readonly Lazy<Suivi_EtiquetteDataStoreCloud> Suivi_EtiquetteDataStoreCloudInstance = new Lazy<Suivi_EtiquetteDataStoreCloud>(() => new Suivi_EtiquetteDataStoreCloud());
        /// <summary>
        /// These two field names start in lower case, matching their type names letter for letter.
        /// Because C# is case-sensitive, any code reading them must keep that exact casing.
        /// </summary>
        private readonly Lazy<creditsafe_requestDataStoreCloud> creditsafe_requestDataStoreCloudInstance = new Lazy<creditsafe_requestDataStoreCloud>(() => new creditsafe_requestDataStoreCloud());
        private readonly Lazy<ecopath_requestDataStoreCloud> ecopath_requestDataStoreCloudInstance = new Lazy<ecopath_requestDataStoreCloud>(() => new ecopath_requestDataStoreCloud());
        private readonly Lazy<Generation_Factures_FactureDataStoreCloud> Generation_Factures_FactureDataStoreCloudInstance = new Lazy<Generation_Factures_FactureDataStoreCloud>(() => new Generation_Factures_FactureDataStoreCloud());
        private readonly Lazy<Generation_FacturesDataStoreCloud> Generation_FacturesDataStoreCloudInstance = new Lazy<Generation_FacturesDataStoreCloud>(() => new Generation_FacturesDataStoreCloud());
        private readonly Lazy<Controle_PickingDataStoreCloud> Controle_PickingDataStoreCloudInstance = new Lazy<Controle_PickingDataStoreCloud>(() => new Controle_PickingDataStoreCloud());
        /// <summary>
        /// A new store is added by appending a line in this same form, with the field named after
        /// its type plus Instance. Nothing else in this file has to change, but the store is only
        /// ever built if some member of DataAccessService reads the field's Value.
        /// </summary>
        private readonly Lazy<Palette_DepartDataStoreCloud> Palette_DepartDataStoreCloudInstance = new Lazy<Palette_DepartDataStoreCloud>(() => new Palette_DepartDataStoreCloud());
    }
}
