/*
 * Holds one notification's creation date, type, title, sender, hidden content and recipient.
 */
using System;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    public class Notification
    {
        public Int64 Identifiant { get; set; }

        [Title("Date Création")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Creation { get; set; }

        [Title("Type")]
        public string Type_Notification { get; set; }

        [Hide(true)]
        public string Contenu { get; set; }

        /// <summary>
        /// Utilisateur_Destinataire and Emetteur hold text, not Int64 numbers like the links in the
        /// other entities.
        /// </summary>
        [Hide(true)]
        public string Utilisateur_Destinataire { get; set; }

        [Title("Titre")]
        public string Titre { get; set; }

        [Title("Emetteur")]
        public string Emetteur { get; set; }
    }
}
