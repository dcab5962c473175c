/*
 * Static catalogue of report entries. Statistiques holds public folder-name strings and one
 * Statistique per report, each built once when the type is initialised from a report-server
 * folder, a display folder, a report identifier, a display label and a security key. Static field
 * initialisers run in declaration order, so the folder strings must stay above the entries that
 * read them; moved below, those entries would capture null. Entries are plain fields such as
 * Statistiques.stat8, so adding a report means adding a field.
 */
namespace SelvoFen.App.Enums
{
    /// <summary>
    /// Every member is public, static and mutable, so any code can reassign a field. A Statistique
    /// that was already built keeps the string reference it read during initialisation.
    /// </summary>
    public class Statistiques
    {
        /// <summary>
        /// Empty instance constructor. Every member is static, so an instance carries no data of
        /// its own.
        /// </summary>
        public Statistiques()
        {
        }

        /// <summary>
        /// Folder values passed as the first Statistique argument (Folder). They are neither const
        /// nor readonly. The initialisers below read them only once, so changing one later leaves
        /// existing entries untouched.
        /// </summary>
        public static string StatFolderNameOnReportServer = "Stats";
        public static string ComptaFolderNameOnReportServer = "Comptabilité";
        public static string AchatFolderNameOnReportServer = "Achats";
        public static string VenteFolderNameOnReportServer = "Ventes";
        public static string StockFolderNameOnReportServer = "Stocks";
        public static string LogistiqueFolderNameOnReportServer = "Logistique";
        public static string IndicateursFolderNameOnReportServer = "Indicateurs";
        public static string QualiteFolderNameOnReportServer = "Qualité";

        /// <summary>
        /// Display folder values passed as the second argument (FolderName). Each matches its
        /// report-server counterpart except the general statistics folder: "Stats" on the server
        /// and "Stats Clients" here. The two sets must therefore not be swapped.
        /// </summary>
        public static string StatFolderName = "Stats Clients";
        public static string ComptaFolderName = "Comptabilité";
        public static string AchatsFolderName = "Achats";
        public static string VentesFolderName = "Ventes";
        public static string StockFolderName = "Stocks";
        public static string IndicateursFolderName = "Indicateurs";
        public static string LogistiqueFolderName = "Logistique";
        public static string QualiteFolderName = "Qualité";

        /// <summary>
        /// Client statistics entries. Every entry in this block passes default(SecurityKeys)
        /// explicitly, so SecuriteKey holds the enum's default value rather than null, which is
        /// what omitting the argument would give. A null test on SecuriteKey therefore finds a
        /// value on these entries too.
        /// </summary>
        public static Statistique stat1 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_DGF", "Délices & Création", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat2 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS FRANCE FRAIS", "FRANCE FRAIS Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat3 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_GRANCOEUR", "GRANCOEUR Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat4 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_METRO_CENTRALE", "METRO Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat5 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "Stats_ROM", "RELAIS D'OR Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat6 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_TGT", "TRANSGOURMET Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat7 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_POMONA", "POMONA Centrale", default(SelvoFen.Constants.SecurityKeys));
        /// <summary>
        /// Field numbers follow neither declaration order nor grouping (stat81 sits between stat7
        /// and stat16), so a number says nothing about an entry's folder or position.
        /// </summary>
        public static Statistique stat81 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_CYSCO", "CYSCO", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat16 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STAT_Article_Client", "Volume/Poid/CA /Article/Ref/Centrale", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat17 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_CARREFOUR", "CARREFOUR", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat18 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_PAP", "PRO A PRO", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat27 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_SODIS", "SODIS", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat28 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_BACK_EUROPE", "BACK EUROPE", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat29 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_GEDAL", "GEDAL", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat46 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "Taux_Moyen_Promo", "Taux Moyen Promo", default(SelvoFen.Constants.SecurityKeys));
        public static Statistique stat50 = new Statistique(StatFolderNameOnReportServer, StatFolderName, "STATS_CARIGEL", "CARIGEL", default(SelvoFen.Constants.SecurityKeys));

        /// <summary>
        /// Accounting entries, all in the Comptabilité folders. Most require
        /// Statistiques_Comptabilite, but four (stat76, stat82, stat83 and stat96) require
        /// Statistiques_CalculPrimes, so the folder alone does not decide the key.
        /// </summary>
        public static Statistique stat8 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Journal Achats", "Journal des Achats", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat9 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Journal Ventes", "Journal des Ventes", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat25 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "STAT_Vente_EULER", "CA / Client Facturé", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat33 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "STAT_Compta_CA_Mensuel", "CA Mensuel", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat37 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Litiges_Factures_Transport", "OT en litiges", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat38 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "FNP_Commandes_Fournisseur", "FNP Commandes Fournisseur", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat97 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "FNP_Commandes_Fournisseur_Hors_Marchandise", "FNP Commandes Fournisseur Hors Marchandise", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat39 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "FNP_Ordre_Transport", "FNP Ordre Transport", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat43 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Charges_M_1", "Charges M-1/M+1 Marchandises", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat44 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Charges_M_1_Transport", "Charges M-1/M+1 Transports", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat45 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Rapport_AAE_Direct", "AAE Direct", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat51 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Rapport_Ventes_M_1", "Ventes M-1/M+1", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        /// <summary>
        /// First entry in this folder using Statistiques_CalculPrimes instead of the accounting key
        /// used by its neighbours.
        /// </summary>
        public static Statistique stat76 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Calcul_Primes", "Primes Services", SelvoFen.Constants.SecurityKeys.Statistiques_CalculPrimes);
        public static Statistique stat86 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "RFA_Analytique_CC", "RFA Analytique", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat92 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Echeancier_Client", "Echéancier Client", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat93 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Delai_Reglement_Client", "Délai Rglt Client", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat94 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Delai_Reglement_Fournisseur", "Délai Rglt Fournisseur", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat57 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "STAT_Compta_ACHAT_Mensuel", "Achats Mensuel", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat58 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Couverture_Dollar_Resa", "Suivi Dollars", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat59 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Rapport_Interimaires", "Relevés Intérimaires", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat60 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Charges_Frais_Acc_M_1", "Charges M-1/M+1 Frais Acc", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat61 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Stock_Flottant", "Stock Flottant", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat65 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "FNP_Saisie_Marchandise", "FNP AB Contrôle Marchandise", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat66 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "FNP_Saisie_OT", "FNP AB Contrôle Transport", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat67 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Enveloppes_Dollar_Deblocage", "Dollar Enveloppes Solde Financier", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        public static Statistique stat68 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Solde_Bancaire", "Dollar Solde Bancaire", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        /// <summary>
        /// stat82 and stat83 also switch to Statistiques_CalculPrimes while staying in the
        /// accounting folders.
        /// </summary>
        public static Statistique stat82 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "STATS_CA_MARGE_COMMERCE", "Commissions Commerciaux", SelvoFen.Constants.SecurityKeys.Statistiques_CalculPrimes);
        public static Statistique stat83 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "STAT_INSEE", "INSEE", SelvoFen.Constants.SecurityKeys.Statistiques_CalculPrimes);
        public static Statistique stat96 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Declaration_CITEO", "Déclaration CITEO", SelvoFen.Constants.SecurityKeys.Statistiques_CalculPrimes);
        public static Statistique stat98 = new Statistique(ComptaFolderNameOnReportServer, ComptaFolderName, "Encours_Client", "Encours Client", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);

        /// <summary>
        /// Purchase entries. Every line in this block uses the Achats folders and the
        /// Statistiques_Achat key.
        /// </summary>
        public static Statistique stat10 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Fournisseur_Repartition_CA", "Suivi des Ventes", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        /// <summary>
        /// Same Report as stat10 plus a "_N_2" suffix, with its own ReportName, so the two are
        /// separate entries in one folder.
        /// </summary>
        public static Statistique stat90 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Fournisseur_Repartition_CA_N_2", "Suivi des Ventes N-2", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat11 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Details_Contrat_Achat", "Details Contrats d'Achats", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat13 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Exploitation_Receptions", "Exploitation Réceptions", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat54 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Fournisseur_CA", "Stats Achat", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat56 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Transitaire", "Stats Transitaire", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat63 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "Ristournes_Fournisseur_Macro", "Ristournes Fournisseurs", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat64 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "Solde_CV_Fournisseur", "Soldes CV / Fournisseur", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat69 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Exploitation_Commandes", "Exploitation Commandes", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat70 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "Article_Stock_Contrat", "Solde Contrat/Achat/Vente", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);
        public static Statistique stat71 = new Statistique(AchatFolderNameOnReportServer, AchatsFolderName, "STAT_Achat_Container", "Stats Containers", SelvoFen.Constants.SecurityKeys.Statistiques_Achat);

        /// <summary>
        /// Sales entries. An entry's grouping comes from the folder arguments it passes, not from
        /// the block its line sits in.
        /// </summary>
        public static Statistique stat14 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "Vente_Contacts", "Contacts Article/Famille/Marque", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat19 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STATS_COMMERCE_FDM", "Vol./Poids/CA Cumul N", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat20 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STAT_Details_Contrat_Vente", "Point RDV Contrat Indus.", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat24 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STAT_Vente_SEPAL", "Stats Familles SEPAL", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat26 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STAT_Vente_SEPAL_Repartion_CA", "TABLEAU CA SEPAL/DOLE/CENTRALIAA", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat36 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STAT_Article_Commande", "Volumes Commandes/Article", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat40 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STATS_RDV_Client", "Point RDV Stats Client/Article", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat41 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "Tarif_Laval", "Tarif Laval", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat47 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "Tarif_Laval_Industrie", "Tarif Laval Industrie", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat78 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "Tarif_Laval_Parent_Enfants", "Tarif Laval Parent/Enfants", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        public static Statistique stat79 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "NB_COMMANDES_FACTUREES", "Nombre de commandes Facturées", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        /// <summary>
        /// stat84 sits among the sales lines but passes the Indicateurs folders and the
        /// Statistiques_Stock key, so by folder it belongs with stat85 and stat99.
        /// </summary>
        public static Statistique stat84 = new Statistique(IndicateursFolderNameOnReportServer, IndicateursFolderName, "Indicateurs_Entrepot", "Indicateurs Entrepôt", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat62 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "STATS_Repartition_Depot", "Repartition Dépôts", SelvoFen.Constants.SecurityKeys.Statistiques_Vente);
        /// <summary>
        /// Filed under Ventes but given Statistiques_ControlPrix. It is the only entry that uses
        /// this key.
        /// </summary>
        public static Statistique stat87 = new Statistique(VenteFolderNameOnReportServer, VentesFolderName, "Comparaison_Tarif_Laval_Stock", "Tarif Laval Comparaison PA/Stock", SelvoFen.Constants.SecurityKeys.Statistiques_ControlPrix);

        /// <summary>
        /// Stock entries. Every line from here through stat91 uses the Stocks folders and
        /// Statistiques_Stock.
        /// </summary>
        public static Statistique stat15 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Vue_Stock_Article_List_Periode", "Stock FDM Grand Import", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat22 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "STAT_Rupture", "Etat des ruptures", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat35 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "VENTE_STOCK_LAVAL", "Etat des Sorties de Stock", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat48 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "STAT_CV_STOCKS", "Projection Stocks CV", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat72 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Projection_Stock", "Couverture de Stock", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat73 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Occupation_Stock", "Occupation de Stock", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat74 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Vue_Rupture_A_Venir", "Ruptures à checker", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat75 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "EtiquetteEANColis", "Etiquettes Colis", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat77 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Sortie_Stock_Moyen", "Sorties Dépôt", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat88 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Pourcentage_Occupation_Stock", "% Occupation Stock", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        public static Statistique stat91 = new Statistique(StockFolderNameOnReportServer, StockFolderName, "Suivi_Palette_Europe", "Suivi Palettes Europe", SelvoFen.Constants.SecurityKeys.Statistiques_Stock);
        /// <summary>
        /// Filed under Indicateurs with the Statistiques_Comptabilite key. Key and folder vary
        /// independently: the three Indicateurs entries use three different keys (stock, accounting
        /// and Statistiques_MeteoHumeurs).
        /// </summary>
        public static Statistique stat85 = new Statistique(IndicateursFolderNameOnReportServer, IndicateursFolderName, "Report_Visites_Commerciaux", "Visites Commerciaux", SelvoFen.Constants.SecurityKeys.Statistiques_Comptabilite);
        /// <summary>
        /// stat49 and stat91 share the ReportName "Suivi Palettes Europe" but differ in Folder,
        /// FolderName and Report, so the label alone does not identify an entry.
        /// </summary>
        public static Statistique stat49 = new Statistique(LogistiqueFolderNameOnReportServer, LogistiqueFolderName, "Vue_Stat_Palette_Europe_Fournisseur_List", "Suivi Palettes Europe", SelvoFen.Constants.SecurityKeys.Statistiques_Logistique);
        public static Statistique stat53 = new Statistique(LogistiqueFolderNameOnReportServer, LogistiqueFolderName, "STAT_Transporteurs", "Evaluation Transporteurs", SelvoFen.Constants.SecurityKeys.Statistiques_Logistique);
        public static Statistique stat80 = new Statistique(LogistiqueFolderNameOnReportServer, LogistiqueFolderName, "STAT_Transporteurs_Listing", "Evaluation Transporteurs Listing", SelvoFen.Constants.SecurityKeys.Statistiques_Logistique);
        /// <summary>
        /// Quality entries. Both use the Qualité folders and Statistiques_Qualite.
        /// </summary>
        public static Statistique stat89 = new Statistique(QualiteFolderNameOnReportServer, QualiteFolderName, "Plan_Controle", "Plan de Contrôle", SelvoFen.Constants.SecurityKeys.Statistiques_Qualite);
        public static Statistique stat95 = new Statistique(QualiteFolderNameOnReportServer, QualiteFolderName, "Bilan_Matiere", "Bilan Matière", SelvoFen.Constants.SecurityKeys.Statistiques_Qualite);
        /// <summary>
        /// The only entry that uses Statistiques_MeteoHumeurs.
        /// </summary>
        public static Statistique stat99 = new Statistique(IndicateursFolderNameOnReportServer, IndicateursFolderName, "MoodReport", "Météo des Humeurs", SelvoFen.Constants.SecurityKeys.Statistiques_MeteoHumeurs);
    }

    /// <summary>
    /// Describes one report: the folder it is filed in, its names, and the security key that goes
    /// with it. Fields are public and writable. The catalogue creates each instance once and shares
    /// it, so changing a field changes it for every reader of that instance.
    /// </summary>
    public class Statistique
    {
        /// <summary>
        /// Report-server folder, filled from the OnReportServer strings. For example, it is
        /// "Comptabilité" for stat8.
        /// </summary>
        public string Folder;
        /// <summary>
        /// Display folder, filled from the second set of strings. For example, it is "Stats
        /// Clients" for stat1, whose Folder is "Stats".
        /// </summary>
        public string FolderName;
        /// <summary>
        /// Report identifier paired with Folder. For example, it is "Journal Achats" for stat8.
        /// </summary>
        public string Report;
        /// <summary>
        /// Display label, for example "Journal des Achats" for stat8. It is not unique across
        /// entries.
        /// </summary>
        public string ReportName;
        /// <summary>
        /// Nullable key. It is null only when the constructor argument is omitted or null; every
        /// catalogue entry passes a value, even if that value is the enum default.
        /// </summary>
        public SelvoFen.Constants.SecurityKeys? SecuriteKey;

        /// <summary>
        /// Copies the arguments into the fields without any checks, so null or empty strings are
        /// stored as given. The optional key defaults to null.
        /// </summary>
        public Statistique(string _Folder, string _FolderName, string _Report, string _ReportName, SelvoFen.Constants.SecurityKeys? securityKey = null)
        {
            Folder = _Folder;
            FolderName = _FolderName;
            Report = _Report;
            ReportName = _ReportName;
            // The key is stored as given, so default(SecurityKeys) and null remain distinguishable
            // after construction.
            SecuriteKey = securityKey;
        }
    }
}
