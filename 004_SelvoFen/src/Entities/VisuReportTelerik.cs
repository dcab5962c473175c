/*
 * Holds a nullable Utilisateur and DateVisualisation along with four strings:
 * Utilisateur_Observation, DossierReport, ReportName and Parametres_Utilises.
 */
using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class VisuReportTelerik : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long? Utilisateur { get; set; }
    public string Utilisateur_Observation { get; set; }
    public DateTime? DateVisualisation { get; set; }
    public string DossierReport { get; set; }
    public string ReportName { get; set; }
    public string Parametres_Utilises { get; set; }
    #endregion
  }
}
