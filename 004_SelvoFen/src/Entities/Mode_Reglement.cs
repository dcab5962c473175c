using SelvoFen.Attributes;
using SelvoFen.Entities.Base;
using SelvoFen.Strings.Enums;

namespace SelvoFen.Entities
{
    /// <summary>
    /// Représente un mode de règlement.
    /// </summary>
    public class Mode_Reglement : EntityWithCreationInformations
    {
        /// <summary>
        /// Code du mode de règlement.
        /// </summary>
        [Title(ResourceKeys.Mode_Reglement_Code)]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du mode de règlement.
        /// </summary>
        [Title(ResourceKeys.Mode_Reglement_Libelle)]
        public string Libelle { get; set; }
        /// <summary>
        /// Coché si le type est traite.
        /// </summary>
        [Hide(true)]
        public bool IsTraite { get; set; }
        /// <summary>
        /// Coché si le type est traite accepte.
        /// </summary>
        [Hide(true)]
        public bool IsTraite_Accepte { get; set; }
        /// <summary>
        /// Hidden in grids. Code used for this payment method in EDI exchanges; it sits alongside
        /// Code, which has its own display title, so the two are separate values and should not be
        /// mixed up.
        /// </summary>
        [Hide(true)]
        public string EDI_Code { get; set; }
    }
}
