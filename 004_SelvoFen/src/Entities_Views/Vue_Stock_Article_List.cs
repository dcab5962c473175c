/*
 * Holds a plain stock-list row: an article identifier, a depot identifier, article and depot
 * labels, and stock quantities in three units (UVC, Colis, Palette), with supplier and brand
 * strings. The attributes attach display metadata. Titles come from ResourceKeys or a literal, and
 * the visible numbers are right-aligned, use the NonEntierShort format and carry a Sum footer.
 * Hide(true) marks the rest. There are no methods: every value is assigned from outside, and
 * Vue_Stock_Article_List_A_Date extends this class.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Strings.Enums;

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
    /// File Name   : Article
    /// Table Name  : Article
    /// Comment     : Matiere premiere
    /// </remarks>

    #endregion

    #region Attribute

    #endregion
    #endregion

    public class
        Vue_Stock_Articles_List
    {
        #region Properties

        #region Private Properties

        #endregion

        #region Public Properties

        /// <summary>
        /// Both identifiers carry Hide(true) and no Title, and as plain longs they read 0 when
        /// never set.
        /// </summary>
        [Hide(true)]
        public long Identifiant_Article { get; set; }


        [Hide(true)]
        public long Identifiant_Depot { get; set; }


        [Title(ResourceKeys.mp_code)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public int Code_Article { get; set; }
        
        [Title(ResourceKeys.mp_libelle)]
        public string Libelle_Article { get; set; }
        
        [Title(ResourceKeys.mp_depot)]
        public string Depot { get; set; }


        /// <summary>
        /// Each unit comes as three properties. The Physique one carries the display attributes and
        /// a Sum footer, while its Bloque and Disponible siblings are Hide(true). Nothing here
        /// relates them, so Disponible is whatever is assigned, not Physique minus Bloque.
        /// </summary>
        [Title(ResourceKeys.mp_stockPhysiqueUVC)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double Quantite_Physique_UVC { get; set; }


        [Hide(true)]
        public double Quantite_Bloque_UVC { get; set; }


        [Hide(true)]
        public double Quantite_Disponible_UVC { get; set; }


        [Title(ResourceKeys.mp_stockColisage)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double Quantite_Physique_Colis { get; set; }


        [Hide(true)]
        public double Quantite_Bloque_Colis { get; set; }


        [Hide(true)]
        public double Quantite_Disponible_Colis { get; set; }


        [Title(ResourceKeys.mp_stockPalette)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double Quantite_Physique_Palette { get; set; }


        [Hide(true)]
        public double Quantite_Bloque_Palette { get; set; }


        [Hide(true)]
        public double Quantite_Disponible_Palette { get; set; }


        /// <summary>
        /// The three minimum-stock values repeat the Physique columns' attribute set, including the
        /// Sum footer.
        /// </summary>
        [Title(ResourceKeys.mp_stockMiniUVC)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double StockMini_UVC { get; set; }


        [Title(ResourceKeys.mp_stockMiniColis)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double StockMini_Colis { get; set; }


        [Title(ResourceKeys.mp_stockMiniPalette)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public double StockMini_Palette { get; set; }

        [Title(ResourceKeys.mp_fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }

        /// <summary>
        /// Marque passes a literal string to Title where the neighbouring columns pass ResourceKeys
        /// members.
        /// </summary>
        [Title("Marque")]
        public string MappedInformation_Marque { get; set; }

        /// <summary>
        /// As a bool with Hide(true), this reads false whenever it is not assigned.
        /// </summary>
        [Hide(true)]
        public bool MappedInformation_Produit_MOM { get; set; }







        #endregion

        #region Other Properties

        #endregion
        #endregion
    }
}
