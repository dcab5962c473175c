/*
 * Stores LotAvant and LotApres strings for one Palette within an Inventaire and an
 * Inventaire_Contenu.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Inventaire_Historique_Ecart_Lot : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Inventaire { get; set; }
    public long Inventaire_Contenu { get; set; }
    public long Palette { get; set; }
    public string LotAvant { get; set; }
    public string LotApres { get; set; }
    #endregion
  }
}
