/*
 * Builds a lookup from a view-model type to an async delegate that opens a screen for that type,
 * so a caller holding only a Type can open the matching page. Each delegate passes a factory
 * lambda to ModalService.CreatePageAsync or WindowService.CreatePageAsync and returns that call's
 * Task. No view model is built when the table is built. A constructor runs only when the service
 * calls the factory it was given, after the delegate is invoked. The table is a static field
 * initializer, so it is filled during type initialization of Modules, before any code reads Views.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Achats;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Actions_Specifiques;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Gestion;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Logistique;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Parametres;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Preparateur;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Repertoire;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.RH;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls;

namespace SelvoFen.App.Rise.Mvvm.Module
{
    public static partial class Modules
    {
        /// <summary>
        /// Keys are set through the indexer initializer, so a type listed twice keeps the later
        /// delegate instead of throwing. Three window view models go through WindowService with
        /// exclusive: true. Every other entry uses ModalService with exclusive: false, and the
        /// three dashboard pages pass viewEvents: false where the rest pass true. To add a screen,
        /// add a key and a lambda that news up the same type, since nothing here checks that the
        /// two match. A type with no entry cannot be opened through this table.
        /// </summary>
        public static Dictionary<Type, Func<Task>> Views = new Dictionary<Type, Func<Task>>
        {
            [typeof(Ordres_TransportPageViewModel)] = () => ModalService.CreatePageAsync(() => new Ordres_TransportPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ConteneursPageViewModel)] = () => ModalService.CreatePageAsync(() => new ConteneursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CalendrierReceptionsPageViewModel)] = () => ModalService.CreatePageAsync(() => new CalendrierReceptionsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(OrganisationReceptionWindowViewModel)] = () => WindowService.CreatePageAsync(() => new OrganisationReceptionWindowViewModel(), exclusive: true, viewEvents: true),
            [typeof(Factures_Fournisseur_TransportPageViewModel)] = () => ModalService.CreatePageAsync(() => new Factures_Fournisseur_TransportPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Tarifs_TransportPageViewModel)] = () => ModalService.CreatePageAsync(() => new Tarifs_TransportPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(SalesDashboardPageViewModel)] = () => ModalService.CreatePageAsync(() => new SalesDashboardPageViewModel(), exclusive: false, viewEvents: false),
            [typeof(DirectionDashboardPageViewModel)] = () => ModalService.CreatePageAsync(() => new DirectionDashboardPageViewModel(), exclusive: false, viewEvents: false),
            [typeof(StocksDashboardPageViewModel)] = () => ModalService.CreatePageAsync(() => new StocksDashboardPageViewModel(), exclusive: false, viewEvents: false),

            [typeof(Objectif_CommerciauxPageViewModel)] = () => ModalService.CreatePageAsync(() => new Objectif_CommerciauxPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CongesPageViewModel)] = () => ModalService.CreatePageAsync(() => new CongesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CongesSchedulePageViewModel)] = () => ModalService.CreatePageAsync(() => new CongesSchedulePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(SalariesPageViewModel)] = () => ModalService.CreatePageAsync(() => new SalariesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(FormationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new FormationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Formation_List_AnalytiquePageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Formation_List_AnalytiquePageViewModel(), exclusive: false, viewEvents: true),

            [typeof(RFAPageViewModel)] = () => ModalService.CreatePageAsync(() => new RFAPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(PolComPageViewModel)] = () => ModalService.CreatePageAsync(() => new PolComPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Promos_VentePageViewModel)] = () => ModalService.CreatePageAsync(() => new Promos_VentePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CPVPageViewModel)] = () => ModalService.CreatePageAsync(() => new CPVPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(BudgetsPageViewModel)] = () => ModalService.CreatePageAsync(() => new BudgetsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commission_MOMPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commission_MOMPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Avoirs_ClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new Avoirs_ClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Retours_ClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new Retours_ClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Factures_ClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new Factures_ClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Factures_Client_ProformaPageViewModel)] = () => ModalService.CreatePageAsync(() => new Factures_Client_ProformaPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commandes_ClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commandes_ClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commandes_Client_EDIPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commandes_Client_EDIPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CalendrierPreparationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new CalendrierPreparationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Contrats_VentePageViewModel)] = () => ModalService.CreatePageAsync(() => new Contrats_VentePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Reservation_CampagnePageViewModel)] = () => ModalService.CreatePageAsync(() => new Reservation_CampagnePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Reservation_QuantitePageViewModel)] = () => ModalService.CreatePageAsync(() => new Reservation_QuantitePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Contrat_DatePageViewModel)] = () => ModalService.CreatePageAsync(() => new Contrat_DatePageViewModel(), exclusive: false, viewEvents: true),

            [typeof(ComAchatPageViewModel)] = () => ModalService.CreatePageAsync(() => new ComAchatPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Avoirs_FournisseurPageViewModel)] = () => ModalService.CreatePageAsync(() => new Avoirs_FournisseurPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Factures_FournisseurPageViewModel)] = () => ModalService.CreatePageAsync(() => new Factures_FournisseurPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Contrats_AchatPageViewModel)] = () => ModalService.CreatePageAsync(() => new Contrats_AchatPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commandes_FournisseurPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commandes_FournisseurPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Expedition_FournisseursPageViewModel)] = () => ModalService.CreatePageAsync(() => new Expedition_FournisseursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Reception_Palette_Items_ListPageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Reception_Palette_Items_ListPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Promos_AchatPageViewModel)] = () => ModalService.CreatePageAsync(() => new Promos_AchatPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Promo_Fournisseur_CascadePageViewModel)] = () => ModalService.CreatePageAsync(() => new Promo_Fournisseur_CascadePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Ristourne_FournisseurPageViewModel)] = () => ModalService.CreatePageAsync(() => new Ristourne_FournisseurPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(Vue_Analyse_Marge_CommandePageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Analyse_Marge_CommandePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Enveloppe_DollarsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Enveloppe_DollarsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Reservation_DollarsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Reservation_DollarsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Deblocage_Financier_EnveloppesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Deblocage_Financier_EnveloppesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Option_DollarPageViewModel)] = () => ModalService.CreatePageAsync(() => new Option_DollarPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Generation_FacturesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Generation_FacturesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Suivi_CommerciauxPageViewModel)] = () => ModalService.CreatePageAsync(() => new Suivi_CommerciauxPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(RDVCoPageViewModel)] = () => ModalService.CreatePageAsync(() => new RDVCoPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ContactsPageViewModel)] = () => ModalService.CreatePageAsync(() => new ContactsPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(LaboratoiresPageViewModel)] = () => ModalService.CreatePageAsync(() => new LaboratoiresPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(TransporteursPageViewModel)] = () => ModalService.CreatePageAsync(() => new TransporteursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(FournisseursPageViewModel)] = () => ModalService.CreatePageAsync(() => new FournisseursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ClientsPageViewModel)] = () => ModalService.CreatePageAsync(() => new ClientsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(PrestatairesPageViewModel)] = () => ModalService.CreatePageAsync(() => new PrestatairesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Contrat_PrestatairesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Contrat_PrestatairesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Visite_PrestatairesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Visite_PrestatairesPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(MouvementsBetweenDates_OfflinePageViewModel)] = () => ModalService.CreatePageAsync(() => new MouvementsBetweenDates_OfflinePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Stock_Direct_A_DatePageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Stock_Direct_A_DatePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Stock_Palette_A_DatePageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Stock_Palette_A_DatePageViewModel(), exclusive: false, viewEvents: true),

            [typeof(InventairesPageViewModel)] = () => ModalService.CreatePageAsync(() => new InventairesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Point_Proprete_EntrepotsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Point_Proprete_EntrepotsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Solde_Palette_FournisseurPageViewModel)] = () => ModalService.CreatePageAsync(() => new Solde_Palette_FournisseurPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Depots_PalettePageViewModel)] = () => ModalService.CreatePageAsync(() => new Depots_PalettePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(TracabilitesPageViewModel)] = () => ModalService.CreatePageAsync(() => new TracabilitesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(LotsPageViewModel)] = () => ModalService.CreatePageAsync(() => new LotsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(PalettesPageViewModel)] = () => ModalService.CreatePageAsync(() => new PalettesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(EchantillotequePageViewModel)] = () => ModalService.CreatePageAsync(() => new EchantillotequePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(StockFromAdressesPageViewModel)] = () => ModalService.CreatePageAsync(() => new StockFromAdressesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Palette_ReservationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Palette_ReservationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(StockFromArticlesPageViewModel)] = () => ModalService.CreatePageAsync(() => new StockFromArticlesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(StockFromArticlesPeriodePageViewModel)] = () => ModalService.CreatePageAsync(() => new StockFromArticlesPeriodePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commentaire_ArticlesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commentaire_ArticlesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Commentaire_Article_Commande_FournisseursPageViewModel)] = () => ModalService.CreatePageAsync(() => new Commentaire_Article_Commande_FournisseursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Articles_Non_MarchandisePageViewModel)] = () => ModalService.CreatePageAsync(() => new Articles_Non_MarchandisePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ArticlesPageViewModel)] = () => ModalService.CreatePageAsync(() => new ArticlesPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(AnalysesPageViewModel)] = () => ModalService.CreatePageAsync(() => new AnalysesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(IndicatorPageViewModel)] = () => ModalService.CreatePageAsync(() => new IndicatorPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Fournisseur_EvaluationPageViewModel)] = () => ModalService.CreatePageAsync(() => new Fournisseur_EvaluationPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Entreprise_EvaluationPageViewModel)] = () => ModalService.CreatePageAsync(() => new Entreprise_EvaluationPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Ameliorations_ContinuePageViewModel)] = () => ModalService.CreatePageAsync(() => new Ameliorations_ContinuePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Validation_EtiquettePageViewModel)] = () => ModalService.CreatePageAsync(() => new Validation_EtiquettePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Suivi_EtiquettePageViewModel)] = () => ModalService.CreatePageAsync(() => new Suivi_EtiquettePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Veilles_SanitairePageViewModel)] = () => ModalService.CreatePageAsync(() => new Veilles_SanitairePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Veilles_ReglementairePageViewModel)] = () => ModalService.CreatePageAsync(() => new Veilles_ReglementairePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Bulletins_AnalysePageViewModel)] = () => ModalService.CreatePageAsync(() => new Bulletins_AnalysePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ReclamationPageViewModel)] = () => ModalService.CreatePageAsync(() => new ReclamationPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Plans_ControlePageViewModel)] = () => ModalService.CreatePageAsync(() => new Plans_ControlePageViewModel(), exclusive: false, viewEvents: true),

            [typeof(MailToSendPageViewModel)] = () => ModalService.CreatePageAsync(() => new MailToSendPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Limite_Preparation_CadenciersPageViewModel)] = () => ModalService.CreatePageAsync(() => new Limite_Preparation_CadenciersPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(UtilisateursPageViewModel)] = () => ModalService.CreatePageAsync(() => new UtilisateursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Raison_MAJ_FTPageViewModel)] = () => ModalService.CreatePageAsync(() => new Raison_MAJ_FTPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_TicketPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_TicketPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_ClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_ClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Security_GroupsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Security_GroupsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_Paiement_BudgetPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_Paiement_BudgetPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_RemisePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_RemisePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Super_BudgetPageViewModel)] = () => ModalService.CreatePageAsync(() => new Super_BudgetPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_BudgetPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_BudgetPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Taux_TVAPageViewModel)] = () => ModalService.CreatePageAsync(() => new Taux_TVAPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(DevisesPageViewModel)] = () => ModalService.CreatePageAsync(() => new DevisesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(AbonnementPageViewModel)] = () => ModalService.CreatePageAsync(() => new AbonnementPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ProvisionPageViewModel)] = () => ModalService.CreatePageAsync(() => new ProvisionPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Regroupement_ComptablePageViewModel)] = () => ModalService.CreatePageAsync(() => new Regroupement_ComptablePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(AffichageAbonnementCalendaireWindowViewModel)] = () => WindowService.CreatePageAsync(() => new AffichageAbonnementCalendaireWindowViewModel(), exclusive: true, viewEvents: true),
            [typeof(Compte_ComptablePageViewModel)] = () => ModalService.CreatePageAsync(() => new Compte_ComptablePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Etat_FormationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Etat_FormationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Domaine_FormationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Domaine_FormationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Categorie_AvoirsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Categorie_AvoirsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Categorie_Amelioration_ContinuesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Categorie_Amelioration_ContinuesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Sous_Categorie_AvoirsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Sous_Categorie_AvoirsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Delais_ReglementPageViewModel)] = () => ModalService.CreatePageAsync(() => new Delais_ReglementPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Modes_ReglementPageViewModel)] = () => ModalService.CreatePageAsync(() => new Modes_ReglementPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_Mouvement_InternePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_Mouvement_InternePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_PalettePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_PalettePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(HauteursPageViewModel)] = () => ModalService.CreatePageAsync(() => new HauteursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(RayonsPageViewModel)] = () => ModalService.CreatePageAsync(() => new RayonsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(AlleesPageViewModel)] = () => ModalService.CreatePageAsync(() => new AlleesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(SallesPageViewModel)] = () => ModalService.CreatePageAsync(() => new SallesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(DepotsPageViewModel)] = () => ModalService.CreatePageAsync(() => new DepotsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Adresses_DepotPageViewModel)] = () => ModalService.CreatePageAsync(() => new Adresses_DepotPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_EvenementPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_EvenementPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_Cout_SupplementairePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_Cout_SupplementairePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_FAFPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_FAFPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Statuts_ContratPageViewModel)] = () => ModalService.CreatePageAsync(() => new Statuts_ContratPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Statuts_TicketPageViewModel)] = () => ModalService.CreatePageAsync(() => new Statuts_TicketPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_AdressePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_AdressePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(PaysPageViewModel)] = () => ModalService.CreatePageAsync(() => new PaysPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_CongePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_CongePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_ContratPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_ContratPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(SexesPageViewModel)] = () => ModalService.CreatePageAsync(() => new SexesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ServicesPageViewModel)] = () => ModalService.CreatePageAsync(() => new ServicesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(FonctionsPageViewModel)] = () => ModalService.CreatePageAsync(() => new FonctionsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(StatutsPageViewModel)] = () => ModalService.CreatePageAsync(() => new StatutsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(SecteursPageViewModel)] = () => ModalService.CreatePageAsync(() => new SecteursPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Secteur_PrestatairesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Secteur_PrestatairesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(IncotermsPageViewModel)] = () => ModalService.CreatePageAsync(() => new IncotermsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CitationsPageViewModel)] = () => ModalService.CreatePageAsync(() => new CitationsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Message_AccueilsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Message_AccueilsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Etats_EntreprisePageViewModel)] = () => ModalService.CreatePageAsync(() => new Etats_EntreprisePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Fournisseur_FermeturePageViewModel)] = () => ModalService.CreatePageAsync(() => new Fournisseur_FermeturePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_Plan_ControlePageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_Plan_ControlePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Unites_VentePageViewModel)] = () => ModalService.CreatePageAsync(() => new Unites_VentePageViewModel(), exclusive: false, viewEvents: true),

            [typeof(GammesPageViewModel)] = () => ModalService.CreatePageAsync(() => new GammesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(MarquesPageViewModel)] = () => ModalService.CreatePageAsync(() => new MarquesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Particularite_ConditionnementsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Particularite_ConditionnementsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Sous_ConditionnementsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Sous_ConditionnementsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ConditionnementsPageViewModel)] = () => ModalService.CreatePageAsync(() => new ConditionnementsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Types_ConditionnementPageViewModel)] = () => ModalService.CreatePageAsync(() => new Types_ConditionnementPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Sous_Categories_IndependantePageViewModel)] = () => ModalService.CreatePageAsync(() => new Sous_Categories_IndependantePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Sous_Sous_CategoriesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Sous_Sous_CategoriesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Sous_CategoriesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Sous_CategoriesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CategoriesPageViewModel)] = () => ModalService.CreatePageAsync(() => new CategoriesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(FamillesPageViewModel)] = () => ModalService.CreatePageAsync(() => new FamillesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Materiel_EntreprisesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Materiel_EntreprisesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Emballage_MateriauxsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Emballage_MateriauxsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Nomenclature_Eco_EmballagesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Nomenclature_Eco_EmballagesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Caracteristique_Physico_ChimiquesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Caracteristique_Physico_ChimiquesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ContaminantsPageViewModel)] = () => ModalService.CreatePageAsync(() => new ContaminantsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Categorie_CaracteristiquesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Categorie_CaracteristiquesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CaracteristiquesPageViewModel)] = () => ModalService.CreatePageAsync(() => new CaracteristiquesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Gamme_RistournesPageViewModel)] = () => ModalService.CreatePageAsync(() => new Gamme_RistournesPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(MesCongesPageViewModel)] = () => ModalService.CreatePageAsync(() => new MesCongesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(MesRDVCoPageViewModel)] = () => ModalService.CreatePageAsync(() => new MesRDVCoPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(MesAlertesPageViewModel)] = () => ModalService.CreatePageAsync(() => new MesAlertesPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ResetMDPPageViewModel)] = () => ModalService.CreatePageAsync(() => new ResetMDPPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(MesTicketsPageViewModel)] = () => ModalService.CreatePageAsync(() => new MesTicketsPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(CorrectionPaletteWindowViewModel)] = () => WindowService.CreatePageAsync(() => new CorrectionPaletteWindowViewModel(), exclusive: true, viewEvents: true),
            [typeof(RetourClientPageViewModel)] = () => ModalService.CreatePageAsync(() => new RetourClientPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(ReceptionPageViewModel)] = () => ModalService.CreatePageAsync(() => new ReceptionPageViewModel(), exclusive: false, viewEvents: true),
            [typeof(PreparationCommandePageViewModel)] = () => ModalService.CreatePageAsync(() => new PreparationCommandePageViewModel(), exclusive: false, viewEvents: true),
            [typeof(Vue_Routine_LogsPageViewModel)] = () => ModalService.CreatePageAsync(() => new Vue_Routine_LogsPageViewModel(), exclusive: false, viewEvents: true),

            [typeof(AdresseGeneratorPageViewModel)] = () => ModalService.CreatePageAsync(() => new AdresseGeneratorPageViewModel(), exclusive: false, viewEvents: true),
        };
    };
}
