using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente une gamme d'article.
    /// </summary>
    public class Gamme : EntityWithCreationInformations
    {
        /// <summary>
        /// Libellé de la gamme.
        /// </summary>
        [Title(ResourceKeys.Gamme_Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// Libellé de la gamme EN
        /// </summary>
        [Hide(true)]
        public string Libelle_En { get; set; }
        /// <summary>
        /// Ordre d'affichage dans la grille de tarif (client)
        /// </summary>
        [Title(ResourceKeys.Gamme_Order_Tarif)]
        public int Order_Tarif { get; set; }
    }
}
