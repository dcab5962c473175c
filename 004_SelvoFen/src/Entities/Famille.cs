using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente une famille d'article.
    /// </summary>
    public class Famille : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de la famille.
        /// </summary>
        [Title(ResourceKeys.Famille_Libelle)]
        public string Libelle { get; set; }

        /// <summary>
        /// Libellé court de la famille.
        /// </summary>
        [Title(ResourceKeys.Famille_Libelle_Court)]
        public string Libelle_Court { get; set; }

        /// <summary>
        /// Famille GPC
        /// </summary>
        [Title("GDSN CLASS GPC")]
        public string GDSN_CLASS_GPC { get; set; }
    }
}
