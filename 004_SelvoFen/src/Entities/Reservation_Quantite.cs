/*
 * Holds a single nullable Quantite tagged with a Title, plus whatever
 * EntityWithCreationInformations supplies.
 */
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
  public class Reservation_Quantite : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Title("Quantité Réservée")]
    public double? Quantite { get; set; }
    #endregion
  }
}
