/*
 * Holds only the Inventaire, Inventaire_Contenu and Palette values and, unlike the Ecart classes,
 * has no before or after fields.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Inventaire_Historique_NewlyExist : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Inventaire { get; set; }
    public long Inventaire_Contenu { get; set; }
    public long Palette { get; set; }
    #endregion
  }
}
