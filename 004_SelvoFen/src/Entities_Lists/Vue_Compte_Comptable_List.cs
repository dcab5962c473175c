/*
 * Extends Compte_Comptable with a grouping label and a derived accounting-type column.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Compte_Comptable_List : Compte_Comptable
    {
        #region Mapped Information

        #region Regroupement_Comptable

        [Title("Regroupement Comptable")]
        public string MappedInformation_Regroupement_Comptable { get; set; }
        #endregion

        #endregion

        #region Type_Comptabilisation

        /// <summary>
        /// Computed from IsAbonnement on every read and has no setter: true gives Provision, and
        /// false gives Réel.
        /// </summary>
        [Title("Type Comptabilisation")]
        public string Type_Comptabilisation => (IsAbonnement) ? "Provision" : "Réel";

        #endregion

    }
}
