/*
 * Maps a subcontractor name to an optional Transporteur key, with its own Identifiant.
 */
namespace SelvoFen.Entities
{
    public partial class Transporteur_Sous_Traitance
    {
        public long Identifiant { get; set; }
        public string Sous_Traitant { get; set; }
        public long? Transporteur { get; set; }

        public Transporteur_Sous_Traitance()
        {
            
        }
    }
}
