/*
 * Records one employee's place in a training, with optional session and reminder dates. Absent
 * reads false unless set.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    public class Formation_Participants
    {
        public Int64 Identifiant { get; set; }
        public Int64 Formation { get; set; }
        public Int64 Salarie { get; set; }

        public DateTime? Date_Formation { get; set; }

        public DateTime? Date_Rappel { get; set; }

        public bool Absent { get; set; }
    }
}
