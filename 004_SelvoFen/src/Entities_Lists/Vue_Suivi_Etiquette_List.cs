/*
 * Extends Suivi_Etiquette with article code, designation and supplier, plus three bools for ETI
 * UVC, ETI Colis and ETI Palette.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Suivi_Etiquette_List : Suivi_Etiquette
    {
        /// <summary>
        /// Held as a double, not as text, even though it is titled Article.
        /// </summary>
        [Title("Article")]
        public double Code_Article { get; set; }

        [Title("Désignation")]
        public string Designation { get; set; }

        [Title("Fournisseur")]
        public string Fournisseur { get; set; }

        [Title("ETI UVC")]
        public bool ETI_UVC { get; set; }

        [Title("ETI Colis")]
        public bool ETI_COLIS { get; set; }

        [Title("ETI Palette")]
        public bool ETI_Palette { get; set; }
    }
}
