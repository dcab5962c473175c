/*
 * Flat record of a picking check for one warehouse line, with location label, SSCC, article,
 * customer order, client and carrier kept as text, and package quantities held as nullable
 * doubles.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
    public partial class Controle_Picking : EntityWithoutCreationInformations
    {
        public long Point_Proprete_Entrepot { get; set; }
        public string Adresse_Depot_Libelle { get; set; }
        public string SSCC { get; set; }
        public string Article { get; set; }
        public double? QTE_PICKING_COLIS { get; set; }
        /// <summary>
        /// QTE_RESTANTE is a string while its package counterparts are nullable doubles, so it has
        /// to be parsed before any arithmetic.
        /// </summary>
        public string QTE_RESTANTE { get; set; }
        public double? QTE_RESTANTE_COLIS { get; set; }
        public double? QTE_RESTANTE_COLIS_CONSTATE { get; set; }
        public string Commande_Client { get; set; }
        public string Client { get; set; }
        public string Transporteur { get; set; }
        public string Nb_Palette_Sol { get; set; }
        public string Commentaire { get; set; }
        public long? Palette { get; set; }



        public Controle_Picking()
        {

        }
    }
}
