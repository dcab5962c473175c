/*
 * Pairs an RFA value with a Gamme_Ristourne value; RFA_Gamme_Ristourne_Exclues has the same shape.
 */
namespace SelvoFen.Entities
{
  public class RFA_Gamme_Ristourne
  {
    #region Autoimplemented Properties
    public long RFA { get; set; }
    public long Gamme_Ristourne { get; set; }
    #endregion
  }
}
