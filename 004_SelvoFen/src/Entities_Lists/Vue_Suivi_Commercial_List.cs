/*
 * List row for Suivi_Commercial adding event-type and company text and a row colour derived from
 * the event date.
 */
using System;
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Suivi_Commercial_List : Suivi_Commercial
    {
        [Title(ResourceKeys.typeévènement)]
        public string MappedInformation_Type_Evenement { get; set; }
        [Title(ResourceKeys.Entreprise)]
        public string MappedInformation_Entreprise { get; set; }
        [Hide(true)]
        public string Background_Color 
        { 
            get 
            {
                // DateTime.Today is midnight, so an event at 14:00 today is AntiqueWhite, as is
                // any later date; yesterday gives Transparent.
                if (Date_Evenement > DateTime.Today)
                    return "AntiqueWhite";
                else
                    return "Transparent";
            }
            // Assignments are discarded, so the colour always follows Date_Evenement.
            set 
            { } 
        }

        public Vue_Suivi_Commercial_List()
        {

        }
    }
}
