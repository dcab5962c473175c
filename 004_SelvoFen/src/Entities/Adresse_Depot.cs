/*
 * Describes a depot slot by long Salle, Allee, Rayon, Hauteur and Depot values, with optional
 * limits, optional restrictions and three bool flags. Its attributes mark each property with
 * either Hide(true) or a Title, taken from ResourceKeys for some and from a literal string for
 * Picking and Bloquée.
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
  public partial class Adresse_Depot : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Hide(true)]
    public long Salle { get; set; }

    [Hide(true)]
    public long Allee { get; set; }

    [Hide(true)]
    public long Rayon { get; set; }

    [Hide(true)]
    public long Hauteur { get; set; }

    [Hide(true)]
    public long Depot { get; set; }

    /// <summary>
    /// Nullable double, so a missing height limit stays null rather than 0.
    /// </summary>
    [Title(ResourceKeys.Title_HauteurMax)]
    public double? Hauteur_Max { get; set; }

    [Title(ResourceKeys.Title_PoidsMax)]
    public double? Poid_Max { get; set; }

    /// <summary>
    /// The six nullable longs from here on stay null when unset, while the non-nullable positional
    /// values above default to 0.
    /// </summary>
    [Hide(true)]
    public long? Famille { get; set; }

    [Hide(true)]
    public long? Categorie { get; set; }

    [Hide(true)]
    public long? Sous_Categorie { get; set; }

    [Hide(true)]
    public long? Type_Conditionnement { get; set; }

    [Hide(true)]
    public long? Conditionnement { get; set; }

    [Hide(true)]
    public long? Article { get; set; }

    [Hide(true)]
    public long? Type_Palette { get; set; }

    [Title(ResourceKeys.Title_MutliPalette)]
    public bool MultiPalette { get; set; }

    [Title("Picking")]
    public bool Picking { get; set; }

    [Title("Bloquée")]
    public bool Bloquer { get; set; }
    #endregion
  }
}
