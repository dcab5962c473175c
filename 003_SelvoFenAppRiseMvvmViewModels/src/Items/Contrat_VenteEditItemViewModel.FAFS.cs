using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class Contrat_VenteEditItemViewModel
    {
        /// <summary>
        /// The contract's lines with what their REP fee reads (IsRepFacturable, IsRepMenagere,
        /// Prix_Unitaire, Poid_Net_UVC), for the associated-item form of a line.
        /// </summary>
        public IEnumerable<Detail_Contrat_VenteItemViewModel> GetFAFS_Associated => Details_Version1?.Value;
    }
}
