/*
 * Plain data record with a long reference, address, pallet and article strings, an optional number
 * and a comment.
 */
namespace SelvoFen.Entities
{
    using SelvoFen.Entities.Base;

    public class Picking_Journalier : EntityWithoutCreationInformations
    {
        public Picking_Journalier()
        {
        }

        public long Point_Proprete_Entrepot { get; set; }
        public string Adresse_Depot { get; set; }
        public string Palette { get; set; }
        public string Article { get; set; }
        /// <summary>
        /// Nullable, so it may be left unset.
        /// </summary>
        public double? Ecart { get; set; }
        public string Commentaire { get; set; }
    }
}
