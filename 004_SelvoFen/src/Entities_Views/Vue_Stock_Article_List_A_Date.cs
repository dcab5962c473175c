/*
 * Extends Vue_Stock_Articles_List, so each instance also carries every base property with its
 * attributes. It adds client-side and supplier-side A_Livrer columns, Difference, A_Commander and
 * Rupture columns. The base quantities are doubles, but every added quantity is float? and the two
 * PCB values are int?, so null stays distinct from zero. No value is computed here; every column,
 * the Difference and A_Commander ones included, holds only what is assigned.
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
        Vue_Stock_Article_List_A_Date : Vue_Stock_Articles_List
    {
        #region Properties

        #region Private Properties

        #endregion

        #region Public Properties

        /// <summary>
        /// Both PCB values are Hide(true) int? with no Title, and nothing in this class multiplies
        /// or divides a quantity by them.
        /// </summary>
        [Hide(true)]
        public int? PCB_Colis { get; set; }

        [Hide(true)]
        public int? PCB_UVC_Palette { get; set; }


        /// <summary>
        /// Every visible added column repeats the base numeric pattern: a ResourceKeys title, right
        /// alignment, the NonEntierShort format and a Sum footer.
        /// </summary>
        [Title(ResourceKeys.mp_Qte_UVC_A_Livrer_Client)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_UVC_A_Livrer_Client { get; set; }


        [Title(ResourceKeys.mp_Qte_UVC_A_Livrer_Fournisseur)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_UVC_A_Livrer_Fournisseur { get; set; }


        [Title(ResourceKeys.mp_Qte_Colis_A_Livrer_Client)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Colis_A_Livrer_Client { get; set; }


        [Title(ResourceKeys.mp_Qte_Colis_A_Livrer_Fournisseur)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Colis_A_Livrer_Fournisseur { get; set; }



        [Title(ResourceKeys.mp_Qte_Palette_A_Livrer_Client)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Palettes_A_Livrer_Client { get; set; }


        [Title(ResourceKeys.mp_Qte_Palette_A_Livrer_Fournisseur)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Palettes_A_Livrer_Fournisseur { get; set; }


        /// <summary>
        /// The Difference columns are stored, not derived. No subtraction happens in this class, so
        /// they can disagree with the A_Livrer and Physique values if they are filled that way.
        /// </summary>
        [Title(ResourceKeys.mp_Qte_UVC_Difference)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_UVC_Difference { get; set; }


        [Title(ResourceKeys.mp_Qte_Colis_Difference)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Colis_Difference { get; set; }


        [Title(ResourceKeys.mp_Qte_Palette_Difference)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Palettes_Difference { get; set; }


        /// <summary>
        /// Like every float? here, the order quantities stay null until assigned, which keeps "no
        /// value" apart from an explicit 0.
        /// </summary>
        [Title(ResourceKeys.mp_Qte_UVC_A_Commander)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_UVC_A_Commander { get; set; }


        [Title(ResourceKeys.mp_Qte_Colis_A_Commander)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Colis_A_Commander { get; set; }


        [Title(ResourceKeys.mp_Qte_Palette_A_Commander)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Palettes_A_Commander { get; set; }

        /// <summary>
        /// The two Rupture columns take literal titles rather than ResourceKeys members, and they
        /// have no Colis counterpart.
        /// </summary>
        [Title("Qté Rupture UVC")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_UVC_Rupture_Client { get; set; }

        [Title("Qté Rupture Palette")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        [Footer(FooterType.Sum)]
        public float? Quantite_Palette_Rupture_Client { get; set; }




        #endregion

        #region Other Properties

        #endregion
        #endregion
    }
}
