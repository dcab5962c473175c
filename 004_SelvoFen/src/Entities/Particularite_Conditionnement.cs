using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, Description de la particularité du conditionnement
    /// </summary>
    public class Particularite_Conditionnement : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {31dcce3e-bcbe-49aa-a79e-ad992ea182ce|Libelle|Libellé}
        /// </summary>
        [Title(ResourceKeys.Id1224)]
        public string Libelle { get; set; }

        /// <summary>
        /// {438bf4c0-c642-4496-beaa-dfb742dd81fd|Type_Conditionnement}
        /// </summary>
        [Hide(true)]
        public long? Type_Conditionnement  { get; set; }
        #endregion
    }
}
