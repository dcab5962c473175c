/*
 * Holds a Date_Debut, a Date_Fin and a Date_Limite_Commande for a Fournisseur, each date tagged
 * with StringFormatStandard.DateSansHeure.
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Fournisseur_Fermeture : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    /// <summary>
    /// Non-nullable DateTime, so an unset value is DateTime.MinValue rather than null; the same
    /// holds for the other two dates.
    /// </summary>
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Début")]
    public DateTime Date_Debut { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Fin")]
    public DateTime Date_Fin { get; set; }

    [Hide(true)]
    public long Fournisseur { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Limite Commande")]
    public DateTime Date_Limite_Commande { get; set; }
    #endregion
  }
}
