/*
 * Stores DLUOAvant and DLUOApres for one Palette within an Inventaire and an Inventaire_Contenu;
 * both are non-nullable, so they default to DateTime.MinValue.
 */
using System;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Inventaire_Historique_Ecart_DLUO : EntityWithoutCreationInformations
  {
    #region Autoimplemented Properties
    public long Inventaire { get; set; }
    public long Inventaire_Contenu { get; set; }
    public long Palette { get; set; }
    public DateTime DLUOAvant { get; set; }
    public DateTime DLUOApres { get; set; }
    #endregion
  }
}
