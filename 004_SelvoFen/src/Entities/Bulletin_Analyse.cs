/*
 * Stores a numbered request with its request date, a comment, a hidden nullable long, a sent flag
 * and the date it was last sent, each with title or format attributes.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;
namespace SelvoFen.Entities
{
    public class Bulletin_Analyse : EntityWithCreationInformations
    {
        [Title(ResourceKeys.Numero)]
        public string? Numero { get; set; }
        [Title(ResourceKeys.DateDemande)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Demande { get; set; }
        [Title(ResourceKeys.CommentaireBulletinAnalyse)]
        public string? Commentaire { get; set; }
        [Hide(true)]
        public long? Detail_Commande_Client { get; set; }
        /// <summary>
        /// Envoye and Date_Dernier_Envoi are set independently; nothing here keeps the flag and the
        /// date consistent.
        /// </summary>
        [Title(ResourceKeys.Envoyé)]
        public bool Envoye { get; set; }
        [Title(ResourceKeys.DateDernierEnvoi)]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Dernier_Envoi { get; set; }
    }
}
