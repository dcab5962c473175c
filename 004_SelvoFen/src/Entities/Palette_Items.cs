/*
 * Holds a Poids for a Palette and a Lot, with a Casse flag and a Numero_Fut string; only Poids
 * lacks Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Palette_Items : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Hide(true)]
    public long Palette { get; set; }
    [Hide(true)]
    public long Lot { get; set; }
    public double Poids { get; set; }
    [Hide(true)]
    public bool Casse { get; set; }
    [Hide(true)]
    public string Numero_Fut { get; set; }
    #endregion
  }
}
