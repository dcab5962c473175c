/*
 * Plain row with two long identifiers, three double figures (CA, PourcentCA, PourcentCACumul) and
 * an int NumeroLigne. Nothing is computed here.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities_Views
{
    public class GetParetoWithYearAndSalarie
    {
        public long Salarie_Representant { get; set; }

        public long Client { get; set; }

        public double CA { get; set; }

        public double PourcentCA { get; set; }

        public double PourcentCACumul { get; set; }

        public int NumeroLigne { get; set; }
    }
}
