/*
 * Extends Analyse with one supplier name, carried as text and titled by the Supplier resource key.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities_Lists
{
    public class Vue_Analyse_List : Analyse
    {

        #region MappedInformation_Fournisseur

        [Title(ResourceKeys.Supplier)]
        public string MappedInformation_Fournisseur { get; set; }

        #endregion



    }
}
