/*
 * Pairs a Client value with a Transporteur value, both non-nullable longs.
 */
namespace SelvoFen.Entities
{
  public class Client_Transporteur
  {
    #region Autoimplemented Properties
    public long Client { get; set; }
    public long Transporteur { get; set; }
    #endregion
  }
}
