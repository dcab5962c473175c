/*
 * Holds optional Date_Enregistrement and Date_Cloture values plus Notification, Motif and
 * Commentaire strings, each property carrying a Title.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Veille_Reglementaire : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Enregistrement")]
    public DateTime? Date_Enregistrement { get; set; }
    /// <summary>
    /// Nullable, so a record with no Date_Cloture can be told apart from one that has a date.
    /// </summary>
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Cloture")]
    public DateTime? Date_Cloture { get; set; }
    [Title("Notification")]
    public string Notification { get; set; }
    [Title("Motif")]
    public string Motif { get; set; }
    [Title("Commentaire")]
    public string Commentaire { get; set; }
    #endregion
  }
}
