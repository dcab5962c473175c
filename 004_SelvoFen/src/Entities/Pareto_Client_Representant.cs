/*
 * Stores, for a Salarie_Representant, a Client and an Annee, a CA value, PourcentCA,
 * PourcentageCA_Cumul, a NumeroLigne, and nullable Type_Client_Actuel and Type_Client_Conseille
 * values.
 */
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Pareto_Client_Representant : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Salarie_Representant { get; set; }
    public long Client { get; set; }
    public int Annee { get; set; }
    public double CA { get; set; }
    public double PourcentCA { get; set; }
    public double PourcentageCA_Cumul { get; set; }
    public int NumeroLigne { get; set; }
    public long? Type_Client_Actuel { get; set; }
    public long? Type_Client_Conseille { get; set; }
    #endregion
  }
}
