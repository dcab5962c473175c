/*
 * Reference entry for a packaging material, identified by Code and grouped by Famille, on
 * EntityWithCreationInformations.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;


namespace SelvoFen.Entities
{
    public partial class Emballage_Materiaux : EntityWithCreationInformations
    {
        public string Code {  get; set; }
        public string Famille { get; set; }
        public string Materiaux { get; set; }

        public Emballage_Materiaux()
        {
            
        }
    }
}
