/*
 * Holds an Identifiant and a Date_Echeance, with an optional Cours_Echeance, an optional int
 * Decision and an optional Option_Dollar value.
 */
using System;

namespace SelvoFen.Entities
{
  public class Point_De_Terme
  {
    #region Autoimplemented Properties
    public long Identifiant { get; set; }
    public DateTime Date_Echeance { get; set; }
    public double? Cours_Echeance { get; set; }
    public int? Decision { get; set; }
    public long? Option_Dollar { get; set; }
    #endregion
  }
}
