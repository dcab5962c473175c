/*
 * Pairs an SSCC string with a line number string and a reception-block flag, all marked
 * Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class MOM_Numero_Ligne_SSCC : EntityWithoutCreationInformations
    {
        [Hide(true)]
        public string SSCC { get; set; }

        [Hide(true)]
        public string NumeroLigne { get; set; }

        /// <summary>
        /// Plain bool, so false unless set.
        /// </summary>
        [Hide(true)]
        public bool BloqueReception { get; set; }
    }
}
