/*
 * Adds display fields to Lot: a summed, integer-formatted quantity, text for the article, supplier
 * and blocked state, a numeric article code and a hidden pallet count.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Lot_List : Lot
    {
        /// <summary>
        /// The value is a double but carries a sum footer and the Entier format, so readers of
        /// these attributes total it and show whole numbers.
        /// </summary>
        [Footer(FooterType.Sum)]
        [StringFormat(StringFormatStandard.Entier)]
        public double Quantite { get; set; }
        public string MappedInformation_Article { get; set; }
        public long? MappedInformation_Code_Article_Numeric { get; set; }
        public string MappedInformation_Fournisseur { get; set; }
        public string MappedInformation_Bloque { get; set; }

        /// <summary>
        /// Nullable, so an unknown pallet count stays null rather than reading as 0.
        /// </summary>
        [Hide(true)]
        public int? QtePalettesEnCours { get; set; }


        public Vue_Lot_List()
        {
        }
    }
}
