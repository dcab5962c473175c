/*
 * Describes an option with Date_Souscription and Date_Fin, a Libelle, euro and dollar amounts with
 * maxima, a Cours_Bonifie, two barrier levels and a Vente_Dollar flag. Every property carries a
 * Title. Every numeric property is also right-aligned and uses StringFormatStandard.NonEntierLong.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Option_Dollar : EntityWithCreationInformations
  {
    #region Autoimplemented Propterties
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Souscription")]
    public DateTime? Date_Souscription { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Fin")]
    public DateTime? Date_Fin { get; set; }
    [Title("Libelle")]
    public string Libelle { get; set; }
    /// <summary>
    /// All amounts are nullable doubles, and this class enforces no relation between an amount and
    /// its MAX or between the EURO and DOLLAR values.
    /// </summary>
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Montant EURO")]
    public double? Montant_EU { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Montant DOLLAR")]
    public double? Montant_USD { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Montant EURO MAX")]
    public double? Montant_EU_MAX { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Montant DOLLAR MAX")]
    public double? Montant_USD_MAX { get; set; }
    /// <summary>
    /// The displayed Title is "Strike" while code uses the property name Cours_Bonifie.
    /// </summary>
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Strike")]
    public double? Cours_Bonifie { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Barrière KO")]
    public double? Barriere_KO { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntierLong), Title("Barrière Activante")]
    public double? Barriere_ACTIVANTE { get; set; }
    [Title("A la vente")]
    public bool Vente_Dollar { get; set; }
    #endregion
  }
}
