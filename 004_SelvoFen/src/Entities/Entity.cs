/*
 * Declares plain entity classes made only of auto-implemented properties: no constructors, methods
 * or validation are declared here, so any rule linking one value to another must be kept by the
 * code that sets them. FILE_LAPS holds a file's bytes, MIME type and name, and CHAT holds a
 * message text and an analyzed flag. Both carry a long run of nullable long properties, and CHAT
 * has five that FILE_LAPS lacks. Client derives from Entreprise and Commande_Client from Commande,
 * so an instance of either carries the base properties as well as its own, while
 * Client_Article_RHD stands alone. The attributes on most properties are metadata only and do
 * nothing until other code reads them.
 */
namespace SelvoFen.Entities {
    using System;
    using SelvoFen.Attributes;
    using SelvoFen.Entities.Base;
    using SelvoFen.Strings.Enums;

    /// <summary>
    /// Every nullable long below can be set or left null on its own; nothing here requires exactly
    /// one of them, or any of them, to be filled, so one instance may hold values in several of
    /// them at once or in none.
    /// </summary>
    public class FILE_LAPS : EntityWithCreationInformations {
        /// <summary>
        /// The setter keeps the array reference it is given, so later writes by the caller to that
        /// same array show through this property; null and empty arrays are both accepted, and no
        /// size limit applies.
        /// </summary>
        [Hide]
        public Byte[] Contenu {
            get;
            set;
        }

        /// <summary>
        /// A free string with no check that it matches the bytes in Contenu or the file name in
        /// Nom_Fichier.
        /// </summary>
        [Hide]
        public String MIME_TYPE {
            get;
            set;
        }

        /// <summary>
        /// The only property declared in FILE_LAPS without Hide; as a plain string it may be null
        /// or empty.
        /// </summary>
        public string Nom_Fichier {
            get;
            set;
        }

        /// <summary>
        /// Starts the run of nullable longs that continues to the end of the class; each is null on
        /// a new instance, and null is the only state that means unset, because 0 is stored like
        /// any other number.
        /// </summary>
        [Hide]
        public long? Ticket {
            get;
            set;
        }

        [Hide]
        public long? Entreprise {
            get;
            set;
        }

        [Hide]
        public long? Personne {
            get;
            set;
        }

        [Hide]
        public long? Suivi_Commercial {
            get;
            set;
        }

        [Hide]
        public long? Contrat {
            get;
            set;
        }

        [Hide]
        public long? Commande {
            get;
            set;
        }

        [Hide]
        public long? Expedition_Fournisseur {
            get;
            set;
        }

        [Hide]
        public long? Facture {
            get;
            set;
        }

        [Hide]
        public long? Avoir {
            get;
            set;
        }

        [Hide]
        public long? Conteneur {
            get;
            set;
        }

        [Hide]
        public long? Promo {
            get;
            set;
        }

        [Hide]
        public long? CPV {
            get;
            set;
        }

        [Hide]
        public long? RFA {
            get;
            set;
        }

        /// <summary>
        /// Typed long? like its neighbours rather than DateTime?, so it holds a number, not a date.
        /// </summary>
        [Hide]
        public long? Contrat_Date {
            get;
            set;
        }

        [Hide]
        public long? Budget {
            get;
            set;
        }

        [Hide]
        public long? Conge {
            get;
            set;
        }

        [Hide]
        public long? Ordre_Transport {
            get;
            set;
        }

        [Hide]
        public long? Tarif_Transport {
            get;
            set;
        }

        [Hide]
        public long? Article {
            get;
            set;
        }

        [Hide]
        public long? Palette {
            get;
            set;
        }

        [Hide]
        public long? Lot {
            get;
            set;
        }

        [Hide]
        public long? Reclamation {
            get;
            set;
        }

        [Hide]
        public long? Bulletin_Analyse {
            get;
            set;
        }

        [Hide]
        public long? Plan_Controle {
            get;
            set;
        }

        [Hide]
        public long? Veille_Sanitaire {
            get;
            set;
        }

        [Hide]
        public long? Amelioration_Continue {
            get;
            set;
        }

        [Hide]
        public long? Enveloppe_Dollar {
            get;
            set;
        }

        [Hide]
        public long? Reservation_Dollar {
            get;
            set;
        }

        [Hide]
        public long? Deblocage_Financier_Enveloppe {
            get;
            set;
        }

        [Hide]
        public long? Ristourne_Fournisseur {
            get;
            set;
        }

        [Hide]
        public long? Formation {
            get;
            set;
        }

        /// <summary>
        /// In CHAT this property is declared after ComAchat rather than here, so the two classes do
        /// not list their shared properties in the same order.
        /// </summary>
        [Hide]
        public long? Materiel_Entreprise {
            get;
            set;
        }

        [Hide]
        public long? Visite_Prestataire {
            get;
            set;
        }

        [Hide]
        public long? Contrat_Prestataire {
            get;
            set;
        }

        [Hide]
        public long? ComAchat {
            get;
            set;
        }

        [Hide]
        public long? Validation_Etiquette {
            get;
            set;
        }

        [Hide]
        public long? Option_Dollar {
            get;
            set;
        }

        [Hide]
        public long? Suivi_Etiquette {
            get;
            set;
        }

        [Hide]
        public long? Point_Proprete_Entrepot {
            get;
            set;
        }

        [Hide]
        public long? Promo_Fournisseur_Cascade {
            get;
            set;
        }
        /// <summary>
        /// The same names recur in CHAT, but the two classes share only their base type, so a
        /// property added here is not added there.
        /// </summary>
        [Hide]
        public long? Veille_Reglementaire {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds every nullable long of FILE_LAPS plus Palette_Reservation, Reservation_Campagne,
    /// Abonnement, Reservation_Quantite and Generation_Factures. Code that handles both classes
    /// must treat each one separately, since neither derives from the other.
    /// </summary>
    public class CHAT : EntityWithCreationInformations {
        /// <summary>
        /// The title is a literal string rather than a ResourceKeys value; the message itself may
        /// be null or empty, and no length limit applies.
        /// </summary>
        [Title("Message")]
        public String Message {
            get;
            set;
        }

        /// <summary>
        /// A new instance starts with false, so a record built without setting this flag reads as
        /// not analyzed.
        /// </summary>
        [Hide]
        public bool analyzed {
            get;
            set;
        }

        /// <summary>
        /// Same pattern as in FILE_LAPS: null means unset, and 0 is an ordinary value.
        /// </summary>
        [Hide]
        public long? Ticket {
            get;
            set;
        }

        [Hide]
        public long? Entreprise {
            get;
            set;
        }

        [Hide]
        public long? Personne {
            get;
            set;
        }

        [Hide]
        public long? Suivi_Commercial {
            get;
            set;
        }

        [Hide]
        public long? Contrat {
            get;
            set;
        }

        [Hide]
        public long? Commande {
            get;
            set;
        }

        [Hide]
        public long? Expedition_Fournisseur {
            get;
            set;
        }

        [Hide]
        public long? Facture {
            get;
            set;
        }

        [Hide]
        public long? Avoir {
            get;
            set;
        }

        [Hide]
        public long? Conteneur {
            get;
            set;
        }

        [Hide]
        public long? Promo {
            get;
            set;
        }

        [Hide]
        public long? CPV {
            get;
            set;
        }

        [Hide]
        public long? RFA {
            get;
            set;
        }

        [Hide]
        public long? Contrat_Date {
            get;
            set;
        }

        [Hide]
        public long? Budget {
            get;
            set;
        }

        [Hide]
        public long? Conge {
            get;
            set;
        }

        [Hide]
        public long? Ordre_Transport {
            get;
            set;
        }

        [Hide]
        public long? Tarif_Transport {
            get;
            set;
        }

        [Hide]
        public long? Article {
            get;
            set;
        }

        [Hide]
        public long? Palette {
            get;
            set;
        }

        [Hide]
        public long? Lot {
            get;
            set;
        }

        [Hide]
        public long? Reclamation {
            get;
            set;
        }

        [Hide]
        public long? Bulletin_Analyse {
            get;
            set;
        }

        [Hide]
        public long? Plan_Controle {
            get;
            set;
        }

        [Hide]
        public long? Veille_Sanitaire {
            get;
            set;
        }

        [Hide]
        public long? Amelioration_Continue {
            get;
            set;
        }

        [Hide]
        public long? Enveloppe_Dollar {
            get;
            set;
        }

        [Hide]
        public long? Reservation_Dollar {
            get;
            set;
        }

        [Hide]
        public long? Deblocage_Financier_Enveloppe {
            get;
            set;
        }

        [Hide]
        public long? Ristourne_Fournisseur {
            get;
            set;
        }

        [Hide]
        public long? Formation {
            get;
            set;
        }

        /// <summary>
        /// One of the five properties that CHAT has and FILE_LAPS does not.
        /// </summary>
        [Hide]
        public long? Palette_Reservation {
            get;
            set;
        }

        [Hide]
        public long? Visite_Prestataire {
            get;
            set;
        }

        [Hide]
        public long? Contrat_Prestataire {
            get;
            set;
        }

        [Hide]
        public long? ComAchat {
            get;
            set;
        }

        [Hide]
        public long? Materiel_Entreprise {
            get;
            set;
        }

        /// <summary>
        /// Present only in CHAT among the classes declared here.
        /// </summary>
        [Hide]
        public long? Reservation_Campagne {
            get;
            set;
        }

        [Hide]
        public long? Validation_Etiquette {
            get;
            set;
        }

        /// <summary>
        /// Present only in CHAT among the classes declared here.
        /// </summary>
        [Hide]
        public long? Abonnement {
            get;
            set;
        }

        /// <summary>
        /// Present only in CHAT among the classes declared here.
        /// </summary>
        [Hide]
        public long? Reservation_Quantite {
            get;
            set;
        }

        [Hide]
        public long? Option_Dollar {
            get;
            set;
        }

        /// <summary>
        /// Suivi_Etiquette, Generation_Factures and Point_Proprete_Entrepot carry no Hide
        /// attribute, unlike every other nullable long in CHAT and unlike the Suivi_Etiquette and
        /// Point_Proprete_Entrepot of FILE_LAPS.
        /// </summary>
        public long? Suivi_Etiquette {
            get;
            set;
        }

        /// <summary>
        /// Exists only in CHAT and has no counterpart in FILE_LAPS.
        /// </summary>
        public long? Generation_Factures {
            get;
            set;
        }

        public long? Point_Proprete_Entrepot {
            get;
            set;
        }

        [Hide]
        public long? Promo_Fournisseur_Cascade {
            get;
            set;
        }

        [Hide]
        public long? Veille_Reglementaire {
            get;
            set;
        }
    }

    public partial class Client : Entreprise {
        /// <summary>
        /// Has the same name as the base class Entreprise; as a non-nullable long it reads 0 until
        /// set and cannot express "no value" the way the nullable longs elsewhere can.
        /// </summary>
        [Hide]
        public long Entreprise {
            get;
            set;
        }

        /// <summary>
        /// A free string with no uniqueness or format check in this class.
        /// </summary>
        [Title(ResourceKeys.CodeClient)]
        public String Code {
            get;
            set;
        }

        /// <summary>
        /// The literal title differs from the property name, so code refers to this flag as Bloque.
        /// </summary>
        [Title("Alerte Commande")]
        public bool Bloque {
            get;
            set;
        }

        [Title(ResourceKeys.ClientProspect)]
        public bool Prospect {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so it reads 0 until set, whereas Salarie_ADV and Secteur below are
        /// nullable and read null.
        /// </summary>
        [Hide]
        public long Salarie_Representant {
            get;
            set;
        }

        [Hide]
        public long? Salarie_ADV {
            get;
            set;
        }

        [Hide]
        public long? Secteur {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a missing value stays null and is kept apart from an explicit 0.
        /// </summary>
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.NbFactureEdition)]
        public int? Nb_Facture_Edition {
            get;
            set;
        }

        /// <summary>
        /// Nullable double; the format attribute here differs from the one on Nb_Facture_Edition,
        /// matching the different property type.
        /// </summary>
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [Title(ResourceKeys.AssuranceCredit)]
        public Double? Assurance_Credit {
            get;
            set;
        }

        [Hide]
        public bool Impression_Facture {
            get;
            set;
        }

        [Title(ResourceKeys.BulletinAnalyse)]
        public bool Bulletin_Analyse {
            get;
            set;
        }

        [Title(ResourceKeys.MauvaisPayeur)]
        public bool Mauvais_Payeur {
            get;
            set;
        }

        [Title(ResourceKeys.ForfaitTransport)]
        public bool Forfait_Transport {
            get;
            set;
        }

        [Title(ResourceKeys.ComptePayeur)]
        public String Compte_Payeur {
            get;
            set;
        }

        [Hide]
        public long? Taux_TVA {
            get;
            set;
        }

        /// <summary>
        /// Null, 0 and 1 are all distinct stored values, and nothing here restricts the range.
        /// </summary>
        [Title(ResourceKeys.CoefficientPrixCommunHabillage)]
        public double? Coefficient_habillage_prix_defaut {
            get;
            set;
        }

        [Hide]
        public long? Mode_Reglement {
            get;
            set;
        }

        [Hide]
        public long? Delai_Reglement {
            get;
            set;
        }

        [Hide]
        public long? Type_Client {
            get;
            set;
        }

        /// <summary>
        /// Commentaire, Commentaire_Facture and Commentaire_BA are three independent strings;
        /// setting one leaves the others unchanged.
        /// </summary>
        [Title(ResourceKeys.CommentaireTarif)]
        public String Commentaire {
            get;
            set;
        }

        [Title("Commentaire sur Facture")]
        public String Commentaire_Facture {
            get;
            set;
        }

        [Hide]
        public String Commentaire_BA {
            get;
            set;
        }

        [Hide]
        public String Code_Groupement {
            get;
            set;
        }

        [Title(ResourceKeys.LivraisonUrgente)]
        public bool Livraison_72H {
            get;
            set;
        }

        [Hide]
        public String Objet_Facture_Client {
            get;
            set;
        }

        /// <summary>
        /// Generer_Tarif and Generer_Tarif_Centrale are independent flags, and nothing here stops
        /// both from being true at once.
        /// </summary>
        [Title("Tarif Indépendant")]
        public bool Generer_Tarif {
            get;
            set;
        }

        [Title("Tarif Centrale")]
        public bool Generer_Tarif_Centrale {
            get;
            set;
        }

        [Hide]
        public string Dep_Client_Force {
            get;
            set;
        }

        [Hide]
        public bool Depart {
            get;
            set;
        }

        /// <summary>
        /// The Franco flags and the Transport values below use the same eight suffixes, 1, 2, 5, 8,
        /// 10, 13, 15 and 21, but nothing in this class ties a flag to its value, so a flag may be
        /// true while its value is null, or the other way round.
        /// </summary>
        [Hide]
        public bool Franco1 {
            get;
            set;
        }

        [Hide]
        public bool Franco2 {
            get;
            set;
        }

        [Hide]
        public bool Franco5 {
            get;
            set;
        }

        [Hide]
        public bool Franco8 {
            get;
            set;
        }

        [Hide]
        public bool Franco10 {
            get;
            set;
        }

        [Hide]
        public bool Franco13 {
            get;
            set;
        }

        [Hide]
        public bool Franco15 {
            get;
            set;
        }

        [Hide]
        public bool Franco21 {
            get;
            set;
        }

        /// <summary>
        /// Nullable doubles that read null until set, whatever the matching Franco flag holds.
        /// </summary>
        [Hide]
        public double? Transport1 {
            get;
            set;
        }

        [Hide]
        public double? Transport2 {
            get;
            set;
        }

        [Hide]
        public double? Transport5 {
            get;
            set;
        }

        [Hide]
        public double? Transport8 {
            get;
            set;
        }

        [Hide]
        public double? Transport10 {
            get;
            set;
        }

        [Hide]
        public double? Transport13 {
            get;
            set;
        }

        [Hide]
        public double? Transport15 {
            get;
            set;
        }

        [Hide]
        public double? Transport21 {
            get;
            set;
        }

        /// <summary>
        /// Not updated when Prospect changes; both are plain auto-properties and must be set
        /// separately.
        /// </summary>
        [Hide]
        public DateTime? Date_Passage_Prospect_Client {
            get;
            set;
        }

        [Hide]
        public bool Gratuite {
            get;
            set;
        }

        [Hide]
        public bool ForceProforma {
            get;
            set;
        }

        /// <summary>
        /// Independent of Bloque; either flag can be true without the other.
        /// </summary>
        [Title("Bloqué si En Cours")]
        public bool Blocage_Si_Facture_Non_Payee {
            get;
            set;
        }

        [Hide]
        public DateTime? Date_Desarchivage {
            get;
            set;
        }

        [Hide]
        public DateTime? Date_Rep {
            get;
            set;
        }

        /// <summary>
        /// IsRepable and IsRepableButNotFacturable are separate flags, and no rule here keeps the
        /// second false while the first is false.
        /// </summary>
        [Hide]
        public bool IsRepable {
            get;
            set;
        }

        [Hide]
        public bool IsRepableButNotFacturable {
            get;
            set;
        }

        /// <summary>
        /// Separate from the Export property of Commande_Client; setting one does not change the
        /// other.
        /// </summary>
        [Hide]
        public bool Export {
            get;
            set;
        }

        /// <summary>
        /// Direct_Delai_Livraison_En_Heures and Depot_Delai_Livraison_En_Heures are nullable ints
        /// with no range check, so negative numbers are accepted and null is kept apart from 0.
        /// </summary>
        [Hide]
        public int? Direct_Delai_Livraison_En_Heures {
            get;
            set;
        }

        [Hide]
        public int? Depot_Delai_Livraison_En_Heures {
            get;
            set;
        }

        [Hide]
        public bool Packing_List {
            get;
            set;
        }
    }

    /// <summary>
    /// Unlike the other classes here, it has no base class and no attributes, so it gets nothing
    /// from EntityWithCreationInformations; its three non-nullable longs each read 0 until set.
    /// </summary>
    public class Client_Article_RHD {
        public long Identifiant {
            get;
            set;
        }

        public long Client {
            get;
            set;
        }

        public long Article {
            get;
            set;
        }
    }

    /// <summary>
    /// Each date, total, pallet count and flag here is an independent auto-property;
    /// Commande_Client extends this class, so everything below is also part of every
    /// Commande_Client.
    /// </summary>
    public class Commande : EntityWithCreationInformations {

        /// <summary>
        /// NotToDuplicate(true) is only metadata; the property itself does not stop two instances
        /// from holding the same Numero.
        /// </summary>
        [Title(ResourceKeys.NumeroCommande)]
        [NotToDuplicate(true)]
        public String Numero {
            get;
            set;
        }

        /// <summary>
        /// Date_Commande, Date_Livraison and Date_Depart are each nullable, and no order between
        /// them is enforced; a delivery date before the order date is stored as given.
        /// </summary>
        [Title(ResourceKeys.DateCommande)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Commande {
            get;
            set;
        }

        [Title(ResourceKeys.DateLivraison)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Livraison {
            get;
            set;
        }

        [Title(ResourceKeys.DateDepart)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Depart {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so an order with no recorded count is null rather than 0.
        /// </summary>
        [Title(ResourceKeys.NombrePalettesSolCommande)]
        [StringFormat(StringFormatStandard.Entier)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public int? Nombre_Palette_Sol {
            get;
            set;
        }

        [Hide]
        public long? Devise {
            get;
            set;
        }

        /// <summary>
        /// Total, Total_TVA and Total_TTC are stored separately, and none is computed from the
        /// others here: setting Total to 100 leaves Total_TTC at whatever it held before, so the
        /// caller must update all three together.
        /// </summary>
        [Title(ResourceKeys.TotalHT)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Total {
            get;
            set;
        }

        [Title(ResourceKeys.Totaux_TVA)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Total_TVA {
            get;
            set;
        }

        [Title(ResourceKeys.TotalTTC)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Total_TTC {
            get;
            set;
        }

        [Hide]
        public long? Adresse_Livraison {
            get;
            set;
        }

        [Hide]
        public long? Adresse_Facturation {
            get;
            set;
        }

        /// <summary>
        /// As a bool? this flag has three states (null, false and true), while Annule below is a
        /// plain bool that starts at false.
        /// </summary>
        [Title(ResourceKeys.CommandeEnvoyee)]
        public bool? Envoye {
            get;
            set;
        }

        [Title(ResourceKeys.Annulee)]
        public bool Annule {
            get;
            set;
        }

        [Hide]
        public long? Depot {
            get;
            set;
        }

        [Hide]
        public String Commentaire {
            get;
            set;
        }

        [Hide]
        public String Commentaire_Important {
            get;
            set;
        }

        /// <summary>
        /// Gross and net weight are set separately, and nothing here checks that the gross figure
        /// is at least the net one.
        /// </summary>
        [Title(ResourceKeys.TotalPoidsBrut)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Total_Poid_Brut {
            get;
            set;
        }

        [Title(ResourceKeys.TotalPoidsNet)]
        [StringFormat(StringFormatStandard.NonEntier)]
        [Footer(FooterType.Sum)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public double? Total_Poid_Net {
            get;
            set;
        }

        /// <summary>
        /// Not kept in step with Envoye; each must be set on its own.
        /// </summary>
        [Title("Date Dernier Envoi")]
        [StringFormat(StringFormatStandard.DateAvecHeure)]
        public DateTime? Date_Dernier_Envoi {
            get;
            set;
        }

        [Hide]
        public bool Retard_Transporteur_Quai {
            get;
            set;
        }
    }

    /// <summary>
    /// Its own property named Commande is a non-nullable long, separate from the base class that
    /// shares the name; an instance also carries all of Commande's properties.
    /// </summary>
    public class Commande_Client : Commande {
        /// <summary>
        /// Reads 0 until set, since it is not nullable.
        /// </summary>
        [Hide]
        public long Commande {
            get;
            set;
        }

        [Hide]
        public long? Commande_Client_EDI {
            get;
            set;
        }

        [Title(ResourceKeys.NumeroClient)]
        public String Numero_Client {
            get;
            set;
        }

        /// <summary>
        /// Nullable here, so an order may carry no client value at all.
        /// </summary>
        [Hide]
        public long? Client {
            get;
            set;
        }

        [Hide]
        public bool Declare_Douane {
            get;
            set;
        }

        /// <summary>
        /// Not kept in step with Declare_Douane; a date may be present while the flag is false.
        /// </summary>
        [Hide]
        public DateTime? Date_Decalartion_Douane {
            get;
            set;
        }

        [Title(ResourceKeys.Attente)]
        public bool Attente {
            get;
            set;
        }

        /// <summary>
        /// Parti_Camion and BL_Envoye are bool? values, each with three states, where null is kept
        /// apart from false.
        /// </summary>
        [Title(ResourceKeys.Parti)]
        public bool? Parti_Camion {
            get;
            set;
        }

        [Title(ResourceKeys.BLEnvoye)]
        public bool? BL_Envoye {
            get;
            set;
        }

        [Title(ResourceKeys.Container)]
        public bool Container {
            get;
            set;
        }

        [Title(ResourceKeys.CommentaireBL)]
        public String Commentaire_BL {
            get;
            set;
        }

        /// <summary>
        /// Nullable, unlike the non-nullable counts that follow, so null here is kept apart from 0.
        /// </summary>
        [Title(ResourceKeys.NombrePalettesSolPreparation)]
        public int? Nombre_Palette_Preparation {
            get;
            set;
        }

        /// <summary>
        /// Nothing enforces that the "Dont" counts add up to the preparation count or stay below
        /// it; for example, Logipal 3 and Europe 4 can be stored next to a
        /// Nombre_Palette_Preparation of 5.
        /// </summary>
        [Title("Dont palettes Logipal Sol")]
        public int Nombre_Palette_Dont_Logipal {
            get;
            set;
        }

        [Title("Dont palettes Europe Sol")]
        public int Nombre_Palette_Dont_Europe {
            get;
            set;
        }

        [Title("Dont palettes Perdues Sol")]
        public int Nombre_Palette_Dont_Perdue {
            get;
            set;
        }

        /// <summary>
        /// These totals are likewise not checked against Nombre_Palette_Preparation_Total or
        /// against the matching counts above.
        /// </summary>
        [Title("Dont palettes Logipal Total")]
        public int Nombre_Palette_Dont_Logipal_Total {
            get;
            set;
        }

        [Title("Dont palettes Europe Total")]
        public int Nombre_Palette_Dont_Europe_Total {
            get;
            set;
        }

        [Title("Dont palettes Perdues Total")]
        public int Nombre_Palette_Dont_Perdue_Total {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, unlike Nombre_Palette_Preparation, so here 0 covers both "none" and
        /// "unset".
        /// </summary>
        [Hide]
        public int Nombre_Palette_Preparation_Total {
            get;
            set;
        }

        [Title("Dont palettes Perdues 80x120 Sol")]
        public int Nombre_Palette_Dont_Perdue_80_120 {
            get;
            set;
        }

        [Title("Dont palettes Perdues 80x120 Total")]
        public int Nombre_Palette_Dont_Perdue_80_120_Total {
            get;
            set;
        }

        [Title("Dont Pallecon Sol")]
        public int Nombre_Palette_Dont_Pallecon {
            get;
            set;
        }

        [Title("Dont Pallecon Total")]
        public int Nombre_Palette_Dont_Pallecon_Total {
            get;
            set;
        }

        [Hide]
        public bool ForceDDP {
            get;
            set;
        }

        /// <summary>
        /// The three MappedInformation properties are plain strings; this class imposes no format
        /// on their content.
        /// </summary>
        [Title(ResourceKeys.CommandesFournisseurDynamique)]
        public String MappedInformation_Commandes_Fournisseur_Dynamique {
            get;
            set;
        }

        [Title(ResourceKeys.ArticlesDynamique)]
        public String MappedInformation_Articles_Dynamique {
            get;
            set;
        }

        [Title(ResourceKeys.FacturesDynamique)]
        public String MappedInformation_Factures_Dynamique {
            get;
            set;
        }

        [Title("Surcharge Fret")]
        public bool Surcharge_Fret {
            get;
            set;
        }

        [Hide]
        public int? Palette_Europe_Rendu {
            get;
            set;
        }

        [Hide]
        public bool Hayon {
            get;
            set;
        }

        /// <summary>
        /// Livraison_Debut and Livraison_Fin are set independently; either may be null on its own,
        /// and no check keeps the start before the end.
        /// </summary>
        [Hide]
        public TimeSpan? Livraison_Debut {
            get;
            set;
        }

        [Hide]
        public TimeSpan? Livraison_Fin {
            get;
            set;
        }

        /// <summary>
        /// Separate from Client.Export; this class does not copy one value into the other.
        /// </summary>
        [Hide]
        public bool Export {
            get;
            set;
        }
    }
}
