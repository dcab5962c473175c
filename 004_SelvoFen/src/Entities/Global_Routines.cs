/*
 * Holds one Routines_Programme text value, typed as System.String.
 */
using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public class Global_Routines : EntityWithoutCreationInformations
    {
        public String Routines_Programme { get; set; }
    }
}
