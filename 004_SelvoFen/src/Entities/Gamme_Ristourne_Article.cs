/*
 * Pairs a Gamme_Ristourne value with an Article value; both default to 0.
 */
namespace SelvoFen.Entities
{
  public class Gamme_Ristourne_Article
  {
    #region Autoimplemented Properties
    public long Gamme_Ristourne { get; set; }
    public long Article { get; set; }
    #endregion
  }
}
