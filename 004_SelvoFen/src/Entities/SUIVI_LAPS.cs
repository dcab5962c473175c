/*
 * Stores one e-mail: sender, To and Cc, subject, content, a required date and an Envoi flag, plus
 * an Attachments text and a set of optional numeric links to other records. Every link is a long?,
 * so a mail can point to any number of them, from none to all. The content, the attachments, the
 * links and the IsCompteRendu and IsRelance flags all carry Hide(true), and mail_contenu also has
 * a Title.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class SUIVI_LAPS : EntityWithoutCreationInformations
    {
        /// <summary>
        /// Addresses are plain strings, and the class holds no rule on how several recipients are
        /// joined.
        /// </summary>
        [Title("From")]
        public string mail_from { get; set; }

        [Title("To")]
        public string mail_to { get; set; }

        [Title("Cc")]
        public string mail_cc { get; set; }

        [Title("Sujet")]
        public string mail_sujet { get; set; }

        [Title("Contenu")]
        [Hide(true)]
        public string mail_contenu { get; set; }

        /// <summary>
        /// Not nullable, so an unset mail date is DateTime.MinValue.
        /// </summary>
        [Title("Date")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime mail_date { get; set; }

        /// <summary>
        /// A plain bool that is false by default.
        /// </summary>
        [Title("Envoi")]
        public bool Envoi { get; set; }

        #region Relations
        /// <summary>
        /// Attachments is a single string, not a collection.
        /// </summary>
        [Hide(true)]
        [Title("Pièces jointes")]
        public string Attachments { get; set; }

        /// <summary>
        /// Each link from here on is a nullable long named after another entity; null leaves that
        /// link empty.
        /// </summary>
        [Hide(true)]
        public long? Ticket { get; set; }

        [Hide(true)]
        public long? Entreprise { get; set; }

        [Hide(true)]
        public long? Personne { get; set; }

        [Hide(true)]
        public long? Suivi_Commercial { get; set; }

        [Hide(true)]
        public long? Contrat { get; set; }

        [Hide(true)]
        public long? Commande { get; set; }

        [Hide(true)]
        public long? Expedition_Fournisseur { get; set; }

        [Hide(true)]
        public long? Facture { get; set; }

        [Hide(true)]
        public long? Avoir { get; set; }

        [Hide(true)]
        public long? Conteneur { get; set; }

        [Hide(true)]
        public long? Promo { get; set; }

        [Hide(true)]
        public long? CPV { get; set; }

        [Hide(true)]
        public long? RFA { get; set; }

        [Hide(true)]
        public long? Contrat_Date { get; set; }

        [Hide(true)]
        public long? Budget { get; set; }

        [Hide(true)]
        public long? Conge { get; set; }

        [Hide(true)]
        public long? Ordre_Transport { get; set; }

        [Hide(true)]
        public long? Tarif_Transport { get; set; }

        [Hide(true)]
        public long? Article { get; set; }

        [Hide(true)]
        public long? Palette { get; set; }

        [Hide(true)]
        public long? Lot { get; set; }

        [Hide(true)]
        public long? Reclamation_Client { get; set; }

        [Hide(true)]
        public long? Reclamation_Fournisseur { get; set; }

        [Hide(true)]
        public long? Reclamation_Transporteur { get; set; }

        [Hide(true)]
        public long? Bulletin_Analyse { get; set; }

        [Hide(true)]
        public long? Plan_Controle { get; set; }

        [Hide(true)]
        public long? Veille_Sanitaire { get; set; }

        [Hide(true)]
        public long? Amelioration_Continue { get; set; }

        [Hide(true)]
        public long? Enveloppe_Dollar { get; set; }

        [Hide(true)]
        public long? Reservation_Dollar { get; set; }

        [Hide(true)]
        public long? Deblocage_Financier_Enveloppe { get; set; }

        [Hide(true)]
        public long? Ristourne_Fournisseur { get; set; }

        [Hide(true)]
        public long? Relance { get; set; }

        [Hide(true)]
        public long? Formation { get; set; }

        [Hide(true)]
        public long? Fournisseur_Evaluation { get; set; }

        [Hide(true)]
        public long? Suivi_Etiquette { get; set; }

        [Hide(true)]
        public long? Point_Proprete_Entrepot { get; set; }

        [Hide(true)]
        public long? Entreprise_Evaluation { get; set; }

        [Hide(true)]
        public long? Veille_Reglementaire { get; set; }

        [Hide(true)]
        public long? MailToSend { get; set; }

        /// <summary>
        /// IsCompteRendu and IsRelance are independent bools, so both can be true on one mail.
        /// </summary>
        [Hide(true)]
        public bool IsCompteRendu { get; set; }
        [Hide(true)]
        public bool IsRelance { get; set; }
        #endregion
    }
}
