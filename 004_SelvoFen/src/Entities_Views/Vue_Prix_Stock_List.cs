/*
 * Same layout as Vue_Consommation_Stock_List, but with a single Cout_Revient figure. DATE_STRING
 * and Date are set independently.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
    public class Vue_Prix_Stock_List
    {
        public long Article { get; set; }
        
        public double Cout_Revient { get; set; }

        public string DATE_STRING { get; set; }

        public DateTime Date { get; set; }
    }
}
