/*
 * Pairs an RFA with a Gamme_Ristourne and mirrors RFA_Gamme_Ristourne field for field.
 */
namespace SelvoFen.Entities
{
  public class RFA_Gamme_Ristourne_Exclues
  {
    #region Autoimplemented Properties
    public long RFA { get; set; }
    public long Gamme_Ristourne { get; set; }
    #endregion
  }
}
