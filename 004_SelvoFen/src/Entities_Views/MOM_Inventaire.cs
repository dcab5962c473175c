/*
 * Holds one inventory row: depot, article, supplier and packaging labels, location, lot number,
 * lot status and its DDM date as text. QuantiteSurPalette is the only double, and the Int32 named
 * Un reads 0 when unset.
 */
using System;
using SelvoFen.Entities;

namespace SelvoFen.Entities_Views
{
            public class MOM_Inventaire
            {
            public System.String LibelleDepot { get; set; }

        public System.String CodeArticle { get; set; }

        public System.String LibelleFournisseur { get; set; }

        public System.String LibelleConditionnement { get; set; }

        public System.String Emplacement { get; set; }

        public System.String NumeroLot { get; set; }

        public System.String DateLimiteDDM { get; set; }

        public System.Int32 Un { get; set; }

        public System.Double QuantiteSurPalette { get; set; }

        public System.String LibelleArticle { get; set; }

        public System.String StatutLot { get; set; }

            }
}
