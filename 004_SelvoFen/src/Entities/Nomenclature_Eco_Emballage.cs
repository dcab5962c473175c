/*
 * Entry of a packaging nomenclature: code, category, designation and an optional numeric
 * threshold, Seuil, which is null when unset.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;


namespace SelvoFen.Entities
{
    public partial class Nomenclature_Eco_Emballage : EntityWithCreationInformations
    {
        public string Code { get; set; }
        public string Categorie { get; set; }
        public string Designation { get; set; }
        public double? Seuil { get; set; }

        public Nomenclature_Eco_Emballage()
        {
            
        }
    }
}
