using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente la hauteur d'un conteneur.
    /// </summary>
    public class Hauteur : EntityWithCreationInformations
    {
        /// <summary>
        /// Numéro de la hauteur.
        /// </summary>
        [Title(ResourceKeys.Hauteur_Numero)]
        public string Numero { get; set; }
    }
}
