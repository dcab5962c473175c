/*
 * Extends a credit-note line with supplier-side links, each nullable except Avoir_Contenu, which
 * reads 0 when unset.
 */
using System;

namespace SelvoFen.Entities
{
    public class Avoir_Contenu_Fournisseur : Avoir_Contenu
    {
        public Int64 Avoir_Contenu { get; set; }

        public Int64? Avoir_Fournisseur { get; set; }

        public Int64? Detail_Facture_Fournisseur { get; set; }

        public Int64? Facture_Fournisseur { get; set; }

        public Int64? Detail_Facture_Fournisseur_Transport { get; set; }
    }
}
