/*
 * Holds, for a Client and an int Jour, integer Poids and Nb_Palette limits; only those two limits
 * carry a Title, and the other two are marked Hide(true).
 */
using SelvoFen.Attributes;
using SelvoFen.Entities.Base;

namespace SelvoFen.Entities
{
  public class Limite_Preparation_Cadencier : EntityWithCreationInformations
  {
    #region Autoimplemented Properties
    [Hide(true)]
    public int Jour { get; set; }
    /// <summary>
    /// An int, so a fractional weight cannot be stored here.
    /// </summary>
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.Entier), Title("Poids")]
    public int Poids { get; set; }
    [AlignmentFormat(AlignmentFormatValue.Right), StringFormat(StringFormatStandard.Entier), Title("Nombre de Palettes")]
    public int Nb_Palette { get; set; }
    [Hide(true)]
    public long Client { get; set; }
    #endregion
  }
}
