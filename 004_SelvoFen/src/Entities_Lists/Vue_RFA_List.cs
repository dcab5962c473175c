/*
 * List row for RFA that adds text columns for clients, budget type, sales representative and
 * product ranges, plus a Background_Color string.
 */
using System;
using SelvoFen.Strings.Enums;
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings;
using SelvoFen.Strings.Resources;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_RFA_List : RFA
    {
        [Title(ResourceKeys.ClientS)]
        public string MappedInformation_Clients { get; set; }
        [Title("Type de Budget")]
        public string MappedInformation_RFA_COOP { get; set; }
        /// <summary>
        /// Background_Color is a plain settable string, so whatever fills the row chooses the
        /// colour; this class computes nothing for it.
        /// </summary>
        [Title(ResourceKeys.Background_Color)]
        public string Background_Color { get; set; }
        [Title(ResourceKeys.SalaireRepresentant)]
        public string MappedInformation_Salarie_Representant { get; set; }
        [Title("Gammes")]
        public string MappedInformation_Gamme_Ristournes { get; set; }

        public Vue_RFA_List()
        {

        }
    }
}
