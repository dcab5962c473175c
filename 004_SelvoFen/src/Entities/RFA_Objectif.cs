/*
 * Hidden objective values for one RFA: a Prog_CA_Vol flag and nullable Objectif_CA_Vol and
 * Objectif_CA_Vol_Pourcentage figures, so either figure may be missing.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class RFA_Objectif : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public bool Prog_CA_Vol { get; set; }
        [Hide(true)]
        public double? Objectif_CA_Vol { get; set; }
        [Hide(true)]
        public double? Objectif_CA_Vol_Pourcentage { get; set; }
        [Hide(true)]
        public long RFA { get; set; }
    }
}
