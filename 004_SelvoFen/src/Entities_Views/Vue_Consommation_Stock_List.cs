/*
 * Row with a long Article, two double figures, and a date held both as DateTime and as
 * DATE_STRING. Nothing here keeps the two date forms in sync.
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Entities;


namespace SelvoFen.Entities_Views
{
    public class Vue_Consommation_Stock_List
    {
        public long Article { get; set; }

        public double Consommation_Stock { get; set; }

        public double Consommation_Direct { get; set; }

        public string DATE_STRING { get; set; }

        public DateTime Date { get; set; }
    }
}
