/*
 * Holds a leave record for a Salarie: optional start and end dates, a day count, validation state,
 * comments and several tracking flags. Date_Debut, Date_Fin, Nombre_Jour and Salaire carry a
 * Title, and Salarie has no attribute. Every other property is marked Hide(true).
 */
using System;
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
  public class Conge : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [StringFormat(StringFormatStandard.DateSansHeure), Title(ResourceKeys.text_dateDebut)]
    public DateTime? Date_Debut { get; set; }

    [StringFormat(StringFormatStandard.DateSansHeure), Title(ResourceKeys.text_dateFin)]
    public DateTime? Date_Fin { get; set; }

    /// <summary>
    /// Nullable bool, so null, true and false are three distinct states, unlike the plain bools
    /// further down, which default to false.
    /// </summary>
    [Hide(true)]
    public bool? Valide { get; set; }

    /// <summary>
    /// A double, so fractional counts such as 0.5 fit. Footer(FooterType.Sum) tags it for a summed
    /// total.
    /// </summary>
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.NonEntier), Footer(FooterType.Sum), Title(ResourceKeys.text_Nbrjour)]
    public double Nombre_Jour { get; set; }

    [Hide(true)]
    public bool? Debut { get; set; }

    [Hide(true)]
    public bool? Fin { get; set; }

    [Hide(true)]
    public string Commentaire { get; set; }

    [Hide(true)]
    public string Commentaire_Valide { get; set; }

    /// <summary>
    /// The only non-nullable link here; it is 0 until it is set.
    /// </summary>
    public long Salarie { get; set; }

    [Hide(true)]
    public long? Salarie_Valide { get; set; }

    [Hide(true)]
    public long? Type_Conge { get; set; }

    [Hide(true)]
    public bool Routine_Envoye_Creation { get; set; }

    [Hide(true)]
    public bool Routine_Envoye_Validation { get; set; }

    [Title(ResourceKeys.text_Salaire)]
    public bool Salaire { get; set; }

    [Hide(true)]
    public string Commentaire_Salaire { get; set; }

    [Hide(true)]
    public bool Mode_Recuperation { get; set; }

    [Hide(true)]
    public string Commentaire_Recuperation { get; set; }

    [Hide(true)]
    public DateTime? Date_Pointage_Comptable { get; set; }
    #endregion
  }
}
