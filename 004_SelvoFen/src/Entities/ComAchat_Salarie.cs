/*
 * Pairs a ComAchat number with a Salarie number, with no base class or attributes.
 */
namespace SelvoFen.Entities
{
    public class ComAchat_Salarie
    {
        public long ComAchat { get; set; }
        public long Salarie { get; set; }
    }
}
