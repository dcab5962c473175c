/*
 * Plain data holder with lowercase property names; codesPostaux is a list, so one Commune can
 * carry several postal codes.
 */
using System.Collections.Generic;

namespace SelvoFen.Entities.GeoApi
{
    public class Commune
    {
        public string nom { get; set; }
        public string code { get; set; }
        public string codeDepartement { get; set; }
        public List<string> codesPostaux { get; set; }
    }
}
