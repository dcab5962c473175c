/*
 * Pairs an Avoir_Contenu_Client with an RFA and holds a nullable Montant and two bool flags,
 * RFA_COOP and PolCom.
 */
namespace SelvoFen.Entities
{
  public class Avoir_Contenu_Client_RFA
  {
    #region Autoimplemented Properties
    public long Avoir_Contenu_Client { get; set; }
    public long RFA { get; set; }
    public double? Montant { get; set; }
    public bool RFA_COOP { get; set; }
    public bool PolCom { get; set; }
    #endregion
  }
}
