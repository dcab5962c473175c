/*
 * Tracks one Validation_Etiquette through three parallel stages, UVC, Colis and Palette. Each
 * stage has a bool, a set of dates and a Commentaire_Fournisseur string. Only the nullable dates
 * carry a Title, and every bool, link and comment is marked Hide(true).
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Suivi_Etiquette : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Hide(true)]
    public long Validation_Etiquette { get; set; }
    [Hide(true)]
    public bool Validation_Client_UVC { get; set; }
    /// <summary>
    /// UVC has four dates: a client send and a client validation, then a BAT send and a BAT
    /// validation. Colis and Palette each have only a BAT request date and a BAT validation date.
    /// </summary>
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Envoi Etiquette Client")]
    public DateTime? Date_Envoi_Client_UVC { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Validation Etiquette Client")]
    public DateTime? Date_Validation_Client_UVC { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Envoi BAT")]
    public DateTime? Date_Envoi_BAT_UVC { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Validation BAT")]
    public DateTime? Date_Validation_BAT_UVC { get; set; }
    [Hide(true)]
    public string Commentaire_Fournisseur_UVC { get; set; }
    /// <summary>
    /// Colis and Palette each start with a Modele_Client flag, where UVC starts with
    /// Validation_Client_UVC; all three flags default to false.
    /// </summary>
    [Hide(true)]
    public bool Modele_Client_Colis { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Demande BAT Colis")]
    public DateTime? Date_Demande_BAT_Colis { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Validation BAT Colis")]
    public DateTime? Date_Validation_BAT_Colis { get; set; }
    [Hide(true)]
    public string Commentaire_Fournisseur_Colis { get; set; }
    [Hide(true)]
    public bool Modele_Client_Palette { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Demande BAT Palette")]
    public DateTime? Date_Demande_BAT_Palette { get; set; }
    [StringFormat(StringFormatStandard.DateSansHeure), Title("Date Validation BAT Palette")]
    public DateTime? Date_Validation_BAT_Palette { get; set; }
    [Hide(true)]
    public string Commentaire_Fournisseur_Palette { get; set; }
    #endregion
  }
}
