/*
 * Holds only a titled Libelle string, plus whatever EntityWithCreationInformations supplies.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Gamme_Ristourne : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Title("Libelle")]
    public string Libelle { get; set; }
    #endregion
  }
}
