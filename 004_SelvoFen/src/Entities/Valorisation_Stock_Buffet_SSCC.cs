/*
 * Holds a single SSCC string and nothing else.
 */
namespace SelvoFen.Entities
{
    public class Valorisation_Stock_Buffet_SSCC
    {
        public string SSCC { get; set; }
    }
}
