/*
 * Adds one untitled country text field next to the members of Pays_Base_Article.
 */
using SelvoFen;
using SelvoFen.Attributes;
using SelvoFen.Helpers;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Pays_Base_Article_List : Pays_Base_Article
    {
        public string MappedInformation_Pays { get; set; }
        public Vue_Pays_Base_Article_List() { }
    }
}
