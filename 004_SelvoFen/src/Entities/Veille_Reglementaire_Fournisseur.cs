/*
 * Holds, for a nullable Veille_Reglementaire and Fournisseur, an optional Date_Envoi, an optional
 * Date_Retour and a Commentaire; every property carries Hide(true).
 */
using System;
using SelvoFen.Entities.Base;
using SelvoFen.Attributes;

namespace SelvoFen.Entities
{
  public class Veille_Reglementaire_Fournisseur : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    [Hide(true)]
    public long? Veille_Reglementaire { get; set; }
    [Hide(true)]
    public long? Fournisseur { get; set; }
    [Hide(true)]
    public DateTime? Date_Envoi { get; set; }
    [Hide(true)]
    public DateTime? Date_Retour { get; set; }
    [Hide(true)]
    public string Commentaire { get; set; }
    #endregion
  }
}
