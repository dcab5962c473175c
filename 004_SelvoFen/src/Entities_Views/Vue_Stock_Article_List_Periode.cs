/*
 * Holds a row with an article code, a long label, a supplier and a depot, then UVC quantities for
 * opening stock, several movement kinds and closing stock. It stands alone rather than extending
 * Vue_Stock_Articles_List. It has no identifiers, no Hide(true) members and no Footer attributes.
 * Nothing checks that Qte_UVC_Debut plus the movements equals Qte_UVC_Fin, since every value is
 * assigned from outside.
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
        Vue_Stock_Article_List_Periode
    {
        #region Properties

        #region Private Properties

        #endregion

        #region Public Properties

        [Title(ResourceKeys.mp_code)]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        public int Code_Article { get; set; }


        /// <summary>
        /// Libelle_Long uses the same mp_libelle title key as Libelle_Article in the stock list.
        /// </summary>
        [Title(ResourceKeys.mp_libelle)]
        public string Libelle_Long { get; set; }

        [Title(ResourceKeys.mp_fournisseur)]
        public string MappedInformation_Fournisseur { get; set; }

        [Title(ResourceKeys.mp_depot)]
        public string Depot { get; set; }


        /// <summary>
        /// Each = 0.0 initializer matches the default a double already has, so an unassigned
        /// movement reads 0 either way.
        /// </summary>
        [Title("Reception")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Reception_UVC { get; set; } = 0.0;

        [Title("Préparation")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Preparation_UVC { get; set; } = 0.0;

        [Title("Casse")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Casse_UVC { get; set; } = 0.0;

        [Title("Correction")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Correction_UVC { get; set; } = 0.0;

        [Title("Transformation")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Transformation_UVC { get; set; } = 0.0;

        [Title("Echantillon")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_Echantillons_UVC { get; set; } = 0.0;

        /// <summary>
        /// Opening and closing stock follow the same pattern as the movement columns: a literal
        /// title, right alignment and NonEntierShort.
        /// </summary>
        [Title("Stock début")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_UVC_Debut { get; set; } = 0.0;

        [Title("Stock fin")]
        [AlignmentFormat(AlignmentFormatValue.Right)]
        [StringFormat(StringFormatStandard.NonEntierShort)]
        public double Qte_UVC_Fin { get; set; } = 0.0;


        #endregion

        #region Other Properties

        #endregion
        #endregion
    }
}
