/*
 * Links an Enveloppe_Dollar number to an Avoir_Fournisseur number, with its own Identifiant and an
 * optional Montant.
 */
namespace SelvoFen.Entities
{
    public class Enveloppe_Dollar_Avoir_Fournisseur
    {
        public long Identifiant { get; set; }
        public long Enveloppe_Dollar { get; set; }
        public long Avoir_Fournisseur { get; set; }
        public double? Montant { get; set; }
    }
}
