/*
 * Stores QuantiteAvant and QuantiteApres as doubles for one Palette within an Inventaire and an
 * Inventaire_Contenu; the difference between them is not stored.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Inventaire_Historique_Ecart_Quantite : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Inventaire { get; set; }
    public long Inventaire_Contenu { get; set; }
    public long Palette { get; set; }
    public double QuantiteAvant { get; set; }
    public double QuantiteApres { get; set; }
    #endregion
  }
}
