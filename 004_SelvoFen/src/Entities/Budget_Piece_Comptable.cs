/*
 * Holds a typed, numbered entry with two dates, an amount, a comment and five hidden nullable long
 * values. Its titles are literal strings rather than ResourceKeys.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities
{
    public class Budget_Piece_Comptable : EntityWithCreationInformations
    {
        [Title("Type")]
        public string? Type_Piece { get; set; }
        [Title("Numéro")]
        public string? Numero_Piece { get; set; }
        [Title("Date")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Piece { get; set; }
        /// <summary>
        /// Montant here has only a title, without the format, alignment or Sum footer that
        /// Budget.Montant carries.
        /// </summary>
        [Title("Montant")]
        public double? Montant { get; set; }
        /// <summary>
        /// All five hidden values are long?, so any subset may be null, and nothing here requires
        /// one of them to be set.
        /// </summary>
        [Hide(true)]
        public long? RFA { get; set; }
        [Hide(true)]
        public long? Budget { get; set; }
        [Hide(true)]
        public long? Contrat_Prestataire { get; set; }
        [Hide(true)]
        public long? Visite_Prestataire { get; set; }
        [Hide(true)]
        public long? Fichier_Facture { get; set; }
        [Title("Date Affectation")]
        [StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? Date_Affectation { get; set; }
        [Title("Numéro Interne")]
        public string? Numero_Interne { get; set; }
        [Title("Commentaire")]
        public string? Commentaire { get; set; }
    }
}
