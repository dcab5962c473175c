/*
 * Cost figures for one Article; the three costs are nullable doubles, so a missing cost stays null
 * rather than 0.
 */
namespace SelvoFen.Entities
{
    public class Valorisation_Stock_Buffet
    {
        public long Article { get; set; }

        public double? Prix_Achat { get; set; }

        public double? Cout_Transport { get; set; }

        public double? Cout_Frais_Accessoire { get; set; }

    }
}
