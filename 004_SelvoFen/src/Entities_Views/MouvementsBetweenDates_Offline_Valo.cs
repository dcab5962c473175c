/*
 * Extends MouvementsBetweenDates_Offline with valuation columns on three sides. The client side
 * adds Client, its invoices and delivery date, and the supplier side adds Fournisseur, its
 * invoices and loading date. The transport side adds order, carrier, their invoices and FS
 * columns, and a comment closes the set. The new columns only set Title, plus DateSansHeure on the
 * two nullable dates.
 */
using System;
using SelvoFen.Attributes;

namespace SelvoFen.Entities_Views
{
    public class MouvementsBetweenDates_Offline_Valo : MouvementsBetweenDates_Offline
    {
        
            [Title("Client")]
            public string Client { get; set; }
            [Title("Factures Client")]
            public string Factures_Client { get; set; }
            [Title("Date Livraison")]
            [StringFormat(StringFormatStandard.DateSansHeure)]
            public DateTime? Date_Livraison { get; set; }
            [Title("Fournisseur")]
            public string Fournisseur { get; set; }
            [Title("Factures Fournisseur")]
            public string Factures_Fournisseur { get; set; }
            [Title("Date Chargement")]
            [StringFormat(StringFormatStandard.DateSansHeure)]
            public DateTime? Date_Chargement { get; set; }
            [Title("Ordre Transport")]
            public string OrdreTransport { get; set; }
            [Title("Transporteur")]
            public string Transporteur { get; set; }
            [Title("Factures OT")]
            public string FACTURES_ORDRE_TRANSPORT { get; set; }
            [Title("FS Transporteur")]
            public string FS_ACC_TRANSPORTEUR { get; set; }
            [Title("Factures FS")]
            public string FS_ACC_FACTURES_TRANSPORTEUR { get; set; }
            [Title("Commentaire")]
            public string Commentaire { get; set; }
     
    }
}
