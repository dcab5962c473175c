/*
 * Pairs nullable Article and Caracteristique values with two strings, Valeur and Valeur_En, plus
 * an Identifiant.
 */
namespace SelvoFen.Entities
{
  public class Article_Caracteristique
  {
    #region Autoimplemented Properties
    public long Identifiant { get; set; }
    public long? Article { get; set; }
    public long? Caracteristique { get; set; }
    public string Valeur { get; set; }
    public string Valeur_En { get; set; }
    #endregion
  }
}
