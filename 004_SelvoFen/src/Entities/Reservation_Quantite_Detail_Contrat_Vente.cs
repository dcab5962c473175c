/*
 * Pairs a Reservation_Quantite value with a Detail_Contrat_Vente value, both non-nullable longs.
 */
namespace SelvoFen.Entities
{
  public class Reservation_Quantite_Detail_Contrat_Vente
  {
    #region Autoimplemented Properties
    public long Reservation_Quantite { get; set; }
    public long Detail_Contrat_Vente { get; set; }
    #endregion
  }
}
