/*
 * One supplier delivery-note detail row: the order-detail key, a nullable quantity, and the lot
 * number with its nullable DDM date.
 */
using System;

namespace SelvoFen.Entities_Views
{
    public class Vue_Detail_Bon_Livraison_Fournisseur_List
    {
        public long Detail_Commande_Fournisseur { get; set; }
        public double? Quantite { get; set; }
        public DateTime? Lot_DDM { get; set; }
        public string Lot_Numero { get; set; }
    }
}
