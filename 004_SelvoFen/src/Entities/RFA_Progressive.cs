/*
 * Holds a progressive setting: one flag, two optional percentage doubles and a long RFA value, all
 * four marked Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    public class RFA_Progressive : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public bool Prog_CA_Vol { get; set; }

        [Hide(true)]
        public double? Prog_CA_Vol_Pourcentage_Prog { get; set; }

        [Hide(true)]
        public double? Prog_CA_Vol_Pourcentage { get; set; }

        [Hide(true)]
        public long RFA { get; set; }
    }
}
