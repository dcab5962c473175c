/*
 * List row for Salarie implementing IVue_Personne_List. It adds text for company, function,
 * service, manager, sex and full address and name, leave balances, two sales-role flags and a row
 * colour.
 */
using SelvoFen.Entities;
using SelvoFen.Attributes;
using SelvoFen.Strings.Resources;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public partial class Vue_Salarie_List : Salarie, IVue_Personne_List
    {
        [Hide(true)]
        public string MappedInformation_Entreprise { get; set; }
        [Title(ResourceKeys.fonction)]
        public string MappedInformation_Fonction { get; set; }
        [Title(ResourceKeys.Service)]
        public string MappedInformation_Service { get; set; }
        /// <summary>
        /// CP and RTT balances are nullable doubles, so an employee without a balance shows null
        /// rather than zero.
        /// </summary>
        [Hide(true)]
        public double? MappedInformation_Solde_CP { get; set; }
        [Hide(true)]
        public double? MappedInformation_Solde_RTT { get; set; }
        [Title(ResourceKeys.Est_Dirigé_Par)]
        public string MappedInformation_EstDirigePar { get; set; }
        [Title(ResourceKeys.sex)]
        public string MappedInformation_Sex { get; set; }
        /// <summary>
        /// Whether the employee is a sales representative, or a sales assistant (the company
        /// forms offer them as representative and assistant).
        /// </summary>
        [Hide(true)]
        public bool Commercial { get; set; }
        /// <summary>
        /// Aide_Commercial is a bool separate from Commercial, so the two can be set independently,
        /// including both true.
        /// </summary>
        [Hide(true)]
        public bool Aide_Commercial { get; set; }
        [Hide(true)]
        public string MappedInformation_Full_Adresse { get; set; }
        /// <summary>
        /// Full name and address are precomputed strings marked Hide(true), not built from base
        /// fields here.
        /// </summary>
        [Hide(true)]
        public string MappedInformation_Fullname { get; set; }
        [Hide(true)]
        public string Background_Color { get; set; }

        public Vue_Salarie_List()
        {

        }
    }
}
