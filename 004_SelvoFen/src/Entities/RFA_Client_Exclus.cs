/*
 * Pairs an RFA value with a Client value, both non-nullable longs.
 */
namespace SelvoFen.Entities
{
  public class RFA_Client_Exclus
  {
    #region Autoimplemented Properties
    public long RFA { get; set; }
    public long Client { get; set; }
    #endregion
  }
}
