using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente une fonction dans l'entreprise.
    /// </summary>
    public class Fonction : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de la fonction.
        /// </summary>
        [Title(ResourceKeys.Fonction_Libelle)]
        public string Libelle { get; set; }
    }
}
