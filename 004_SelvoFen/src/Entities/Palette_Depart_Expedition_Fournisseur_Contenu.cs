/*
 * Join row placing a supplier shipment content line on an outgoing pallet, with an int
 * Palette_Numero beside the two non-nullable long links.
 */
namespace SelvoFen.Entities
{
    public partial class Palette_Depart_Expedition_Fournisseur_Contenu
    {
        public long Identifiant { get; set; }
        public long Palette_Depart { get; set; }
        public long Expedition_Fournisseur_Contenu { get; set; }
        public int Palette_Numero { get; set; }

        public Palette_Depart_Expedition_Fournisseur_Contenu()
        {
            
        }
    }
}
