using SelvoFen.Attributes;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Lists
{
    /// <summary>
    /// Grid row for a depot, showing the full address under the Adresse title.
    /// </summary>
    public class Vue_Depot_List : Depot
    {
        [Title(Strings.Enums.ResourceKeys.Adresse)]
        public string MappedInformation_Full_Adresse { get; set; }

        /// <summary>
        /// Town of the depot: a global contract's return line is looked up by it
        /// (Contrat_VenteEditItemViewModel's article addition).
        /// </summary>
        public string Ville { get; set; }

        /// <summary>
        /// Country of the depot's company, as the server nests it in the row.
        /// </summary>
        [Hide(true)]
        public Vue_Pays_List Entreprise_Pays { get; set; }
    }
}
