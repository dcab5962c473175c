/*
 * Extends Amelioration_Continue with display text for state, responsible and author names, and
 * category. It also adds a deadline date, a remaining-days count, a hidden row colour and a
 * corrective-action flag.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Amelioration_Continue_List : Amelioration_Continue
    {
        #region Etat_String

        /// <summary>
        /// Holds the state as text; nothing here derives it, so whatever builds the row must fill
        /// it.
        /// </summary>
        [Title(ResourceKeys.State)]
        public string Etat_String { get; set; }

        #endregion

        #region Responsable_Salarie

        [Title(ResourceKeys.Responsable)]
        public string MappedInformation_Salarie { get; set; }
        #endregion

        #region Auteur_Salarie

        [Title(ResourceKeys.Responsable)]
        public string MappedInformation_Salarie2 { get; set; }

        #endregion

        #region Salarie2

        [Title(ResourceKeys.Author)]
        public string MappedInformation_Salarie_Auteur { get; set; }

        #endregion

        #region Categorie_Amelioration_Continue

        [Title(ResourceKeys.Category)]
        public string MappedInformation_Categorie_Amelioration_Continue { get; set; }
        #endregion

        #region DateDelai

        /// <summary>
        /// Nullable, so a row can hold no deadline instead of a default date; the date is formatted
        /// without the time.
        /// </summary>
        [Title(ResourceKeys.DeadlineDate), StringFormat(StringFormatStandard.DateSansHeure)]
        public DateTime? MappedInformation_Date_Delai { get; set; }
        #endregion

        #region JoursRestants

        /// <summary>
        /// A nullable int, so a row can stay empty instead of showing 0; it is formatted as a whole
        /// number and right-aligned.
        /// </summary>
        [Title(ResourceKeys.RemainingDays), StringFormat(StringFormatStandard.Entier), AlignmentFormat(AlignmentFormatValue.Right)]
        public int? MappedInformation_Jours_Restants { get; set; }

        #endregion

        #region BorderColor
        /// <summary>
        /// Marked hidden, so the colour travels with the row without being shown as a column.
        /// </summary>
        [Hide(true)]
        public string Background_Color { get; set; }
        #endregion

        /// <summary>
        /// A non-nullable bool, so a row that never sets it reads false.
        /// </summary>
        [Title("Action Corrective")]
        public bool Action_Corrective { get; set; }
    }
}
