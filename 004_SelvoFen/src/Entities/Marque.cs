using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente une marque.
    /// </summary>
    public class Marque : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de la marque.
        /// </summary>
        [Title(ResourceKeys.Marque_Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// Autoriser Son Visible Entreprise Des Tarifs Globaux
        /// </summary>
        [Hide(true)]
        public bool Dispo_Tarif_Global { get; set; } = false;
        /// <summary>
        /// True s'il s'agit de la marque maison
        /// </summary>
        [Hide(true)]
        public bool Marque_Sepal { get; set; } = false;
    }
}
