/*
 * Pairs a Veille_Reglementaire value with a Famille value; both default to 0.
 */
namespace SelvoFen.Entities
{
  public class Veille_Reglementaire_Famille
  {
    #region Autoimplemented Properties
    public long Veille_Reglementaire { get; set; }
    public long Famille { get; set; }
    #endregion
  }
}
