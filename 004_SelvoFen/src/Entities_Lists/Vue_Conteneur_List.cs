/*
 * Extends Conteneur with text for the supplier order, the supplier invoice, the supplier, the
 * forwarder and the articles. It adds two computed or summed figures: a time-of-day view of the
 * appointment date and an invoiced total. Formatting, alignment and footer behaviour come from
 * attributes, not from code in the class.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using System;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Conteneur_List : Conteneur
    {
        [Title(Strings.Enums.ResourceKeys.CommandeFournisseur)]
        public string MappedInformation_Commande_Fournisseur { get; set; }
        [Title(Strings.Enums.ResourceKeys.FactureFournisseur)]
        public string MappedInformation_Facture_Fournisseur { get; set; }
        [Title(Strings.Enums.ResourceKeys.Fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }
        [Title(Strings.Enums.ResourceKeys.Transitaire)]
        public string MappedInformation_Transitaire { get; set; }
        [Title("Articles")]
        public string MappedInformation_Articles { get; set; }

        /// <summary>
        /// Read-only mirror of the inherited Date_RDV_Sepal, formatted with DateSeulementHeure. It
        /// has no setter and changes only when the base value changes.
        /// </summary>
        [StringFormat(StringFormatStandard.DateSeulementHeure)]
        [Title("Heure RDV LORVEX")]
        public DateTime? Heure_RDV_Sepal { get => Date_RDV_Sepal; }

        /// <summary>
        /// Settable nullable total, right-aligned, in the short monetary format and tagged with a
        /// Sum footer. Null means no total was supplied.
        /// </summary>
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.MonetaireShort)]
        [Footer(FooterType.Sum)]
        [Title("Total Facturé")]
        public double? Total_Facture { get; set; }
    }
}
