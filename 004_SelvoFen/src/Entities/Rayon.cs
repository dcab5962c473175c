using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Element physique, est le rayon dans l'entrepot sur lequel les marchandises sont posés et pické
    /// </summary>
    public class Rayon : EntityWithCreationInformations
    {
        #region Properties

        /// <summary>
        /// {3e011be3-78c9-460b-a469-0a867227c8d4|Numero|Numéro}
        /// </summary>
        [Title(ResourceKeys.Id1286)]
        public string Numero { get; set; }
        #endregion
    }
}
