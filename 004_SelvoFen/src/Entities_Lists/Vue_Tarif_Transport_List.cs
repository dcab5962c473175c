/*
 * List row for Tarif_Transport adding carrier text, hidden country texts, a price, pallet count,
 * average indexation, indexed price and a row colour.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Tarif_Transport_List : Tarif_Transport
    {
        [Title(ResourceKeys.Transporteur)]
        public string MappedInformation_Transporteur { get; set; }
        /// <summary>
        /// Both country columns carry a Title and also Hide(true).
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Pays_Arrivee)]
        public string MappedInformation_Pays_Arrivee { get; set; }
        [Hide(true)]
        [Title(ResourceKeys.Pays_Départ)]
        public string MappedInformation_Pays_Depart { get; set; }

        /// <summary>
        /// Prix is nullable and carries both Sum and Average footers; Nombre_Palette has neither a
        /// format nor a footer.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [Title(ResourceKeys.Prix)]
        public double? Prix { get; set; }

        [Title(ResourceKeys.Nombre_Palette)]
        public int? Nombre_Palette { get; set; }

        /// <summary>
        /// Indexation_Moyenne and Prix_Index are non-nullable doubles, so rows without data hold 0
        /// rather than null, and that 0 enters their Average footers.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Pourcentage)]
        [Footer(FooterType.Average)]
        [Title("Indexation Moyenne")]
        public double Indexation_Moyenne { get; set; }

        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum, FooterType.Average)]
        [Title("Prix Indexé")]
        public double Prix_Index { get; set; }

        [Title(ResourceKeys.Background_Color)]
        public string Background_Color { get; set; }

        public Vue_Tarif_Transport_List()
        {

        }
    }
}
