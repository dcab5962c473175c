/*
 * Links one employee to one training, with an optional request date. Nothing here prevents the
 * same pair from appearing twice.
 */
using SelvoFen.Attributes;
using System;

namespace SelvoFen.Entities
{
    /// <summary>
    /// EVO 2021 - Formation 
    /// </summary>
    public class Formation_Demandeurs
    {
        public Int64 Identifiant { get; set; }
        public Int64 Formation { get; set; }
        public Int64 Salarie { get; set; }

        public DateTime? Date_Demande { get; set; }
    }
}
