/*
 * Pairs a Detail_Facture_Client with an RFA and holds a nullable Montant plus the RFA_COOP and
 * PolCom flags.
 */
namespace SelvoFen.Entities
{
  public class Detail_Facture_Client_RFA
  {
    #region Autoimplemented Properties
    public long Detail_Facture_Client { get; set; }
    public long RFA { get; set; }
    public double? Montant { get; set; }
    public bool RFA_COOP { get; set; }
    public bool PolCom { get; set; }
    #endregion
  }
}
