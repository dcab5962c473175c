/*
 * Outgoing pallet entity carrying only a Numero string marked Hide(true), on
 * EntityWithCreationInformations.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
    public partial class Palette_Depart : EntityWithCreationInformations
    {
        [Hide(true)]
        public string Numero { get; set; }

        public Palette_Depart()
        {
            
        }
    }
}
