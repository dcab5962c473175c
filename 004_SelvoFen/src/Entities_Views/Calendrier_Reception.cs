/*
 * Flat row for one order in a reception calendar: supplier, direct client, number, state, optional
 * delivery date, carrier, depot text, content summary and a colour string.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Calendrier_Reception
    {
        /// <summary>
        /// Read-only alias that returns idCommande, so a value can only be set through idCommande.
        /// </summary>
        public long Identifiant { get { return this.idCommande; } }
        public long idCommande { get; set; }
        public string Fournisseur { get; set; }
        public string ClientDirect { get; set; }
        public string Numero { get; set; }
        public string Etat { get; set; }
        public DateTime? Date_Livraison { get; set; }
        public string Transporteur { get; set; }
        public string MappedInformation_Depot { get; set; }
        public string InfoContenu { get; set; }
        public string Couleur { get; set; }
    }
}
