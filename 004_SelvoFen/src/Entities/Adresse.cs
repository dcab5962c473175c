/*
 * Holds a postal address as three free-text lines, a Ville, a Code_Postal and a long Pays value,
 * plus whatever EntityWithCreationInformations supplies.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Adresse : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    public string Adresse1 { get; set; }
    public string Adresse2 { get; set; }
    public string Adresse3 { get; set; }
    public string Ville { get; set; }
    public string Code_Postal { get; set; }
    public long Pays { get; set; }
    #endregion
  }
}
