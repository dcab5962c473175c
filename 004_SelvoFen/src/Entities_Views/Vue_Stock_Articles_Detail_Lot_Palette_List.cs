/*
 * Holds a row with depot and article identifiers, a depot address, lot numbers, an SSCC, two
 * remaining quantities and a sale unit. Unlike the other views in this namespace, it carries no
 * Title, format or Footer attributes.
 */
using System;

namespace SelvoFen.Entities_Views
{
    #region Header
    #region Using

    #endregion

    #region Namespaces

    #endregion

    #region Personnalized documentation

    /// <summary>Table Description.</summary>
    /// <remarks>
    /// File Name   : Vue_Stock_Article_Detail_Lot_Palette
    /// Table Name  : Vue_Stock_Article_Detail_Lot_Palette
    /// </remarks>

    #endregion

    #region Attribute

    #endregion
    #endregion

    public class Vue_Stock_Articles_Detail_Lot_Palette_List
    {

        #region Properties

        #region Private Properties

        #endregion

        #region Public Properties


        public long Depot_Identifiant { get; set; }
        public long Article_Identifiant { get; set; }
        public string Adresse_Depot { get; set; }
        public string Lot_Numero { get; set; }
        public string Lot_Numero_Fournisseur { get; set; }
        /// <summary>
        /// Lot_DLUO is a non-nullable DateTime, so it cannot be null and reads as DateTime.MinValue
        /// when never set.
        /// </summary>
        public DateTime Lot_DLUO { get; set; }
        public string SSCC { get; set; }
        /// <summary>
        /// Quantite_Restante and Quantite_Restante_Colis are independent doubles, and nothing here
        /// derives one from the other.
        /// </summary>
        public double Quantite_Restante { get; set; }
        public string Unite_Vente { get; set; }
        public double Quantite_Restante_Colis { get; set; }

        #endregion

        #region Other Properties

        #endregion
        #endregion
    }
}
