/*
 * Holds a nullable Salaire for a nullable Salarie, with optional Date_Debut and Date_Fin and an
 * Identifiant.
 */
using System;

namespace SelvoFen.Entities
{
  public class Salarie_Salaire
  {
    #region Autoimplemented Properties
    public long Identifiant { get; set; }
    public double? Salaire { get; set; }
    public DateTime? Date_Debut { get; set; }
    public DateTime? Date_Fin { get; set; }
    public long? Salarie { get; set; }
    #endregion
  }
}
