/*
 * Holds a yearly target for one Salarie and Secteur: CA, Poids and Marge, whose captions give the
 * units as K€ and tonnes.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Objectif_Commerciaux : EntityWithCreationInformations
    {
        /// <summary>
        /// Salarie and Secteur are non-nullable longs, so both default to 0.
        /// </summary>
        [Hide(true)]
        public long Salarie { get; set; }

        [Hide(true)]
        public long Secteur { get; set; }

        [Title("Année")]
        [AlignmentFormat(AlignmentFormatValue.Center)]
        [StringFormat(StringFormatStandard.Entier)]
        public int Annee { get; set; }

        /// <summary>
        /// Stored as a double but marked with StringFormatStandard.Entier, as Poids and Marge below
        /// are too.
        /// </summary>
        [Title("CA (K€)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        public double CA { get; set; }

        [Title("Poids (Tonne)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        public double Poids { get; set; }

        [Title("Marge (K€)")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.Entier)]
        public double Marge { get; set; }
    }
}
