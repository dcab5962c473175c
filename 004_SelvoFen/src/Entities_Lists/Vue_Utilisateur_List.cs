/*
 * List row for Utilisateur adding text for tablet mode, employee, security, security group and
 * depot; tablet mode is carried as text, not a bool.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Utilisateur_List : Utilisateur
    {
        [Title(ResourceKeys.Utilisateur_IsTabletteMode)]
        public string MappedInformation_IsTabletteMode { get; set; }
        [Title(ResourceKeys.Salarié)]
        public string MappedInformation_Salarie { get; set; }
        /// <summary>
        /// Security carries a title and also Hide(true), unlike the security group column below it.
        /// </summary>
        [Hide(true)]
        [Title(ResourceKeys.Security)]
        public string MappedInformation_Security { get; set; }
        [Title(ResourceKeys.Security_Group)]
        public string MappedInformation_Security_Group { get; set; }
        [Title(ResourceKeys.Depot)]
        public string MappedInformation_Depot { get; set; }

        public Vue_Utilisateur_List()
        {

        }
    }
}
