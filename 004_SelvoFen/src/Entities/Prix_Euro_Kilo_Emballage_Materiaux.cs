/*
 * Holds a nullable Montant with optional Date_Debut and Date_Fin for an Emballage_Materiaux value,
 * plus a PRO flag and an Identifiant.
 */
using System;

namespace SelvoFen.Entities
{
  public class Prix_Euro_Kilo_Emballage_Materiaux
  {
    #region Autoimplemented Properties
    public long Identifiant { get; set; }
    public double? Montant { get; set; }
    public DateTime? Date_Debut { get; set; }
    public DateTime? Date_Fin { get; set; }
    public long? Emballage_Materiaux { get; set; }
    public bool PRO { get; set; }
    #endregion
  }
}
