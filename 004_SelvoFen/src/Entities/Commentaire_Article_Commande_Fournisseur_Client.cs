/*
 * Pairs a Commentaire_Article_Commande_Fournisseur value with a Client value; both are
 * non-nullable longs.
 */
namespace SelvoFen.Entities
{
  public class Commentaire_Article_Commande_Fournisseur_Client
  {
    #region Autoimplemented Properties
    public long Commentaire_Article_Commande_Fournisseur { get; set; }
    public long Client { get; set; }
    #endregion
  }
}
