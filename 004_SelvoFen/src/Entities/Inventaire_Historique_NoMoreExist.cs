/*
 * Has the same three long fields as Inventaire_Historique_NewlyExist, Inventaire,
 * Inventaire_Contenu and Palette, and no others.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Inventaire_Historique_NoMoreExist : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Inventaire { get; set; }
    public long Inventaire_Contenu { get; set; }
    public long Palette { get; set; }
    #endregion
  }
}
