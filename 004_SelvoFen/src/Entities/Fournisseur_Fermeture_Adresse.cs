/*
 * Pairs a Fournisseur_Fermeture value with an Adresse value, both non-nullable longs.
 */
namespace SelvoFen.Entities
{
  public class Fournisseur_Fermeture_Adresse
  {
    #region Autoimplemented Proeprties
    public long Fournisseur_Fermeture { get; set; }
    public long Adresse { get; set; }
    #endregion
  }
}
