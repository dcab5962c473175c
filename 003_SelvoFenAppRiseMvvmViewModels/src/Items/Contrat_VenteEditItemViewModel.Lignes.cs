using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Names piece UniqueEquipment reads on the contract.
    /// </summary>
    public partial class Contrat_VenteEditItemViewModel : BaseContratEditItemViewModel<Contrat_Vente>
    {
        /// <summary>
        /// The contract's lines (Contrat_Vente_Contenu), none while they are not loaded.
        /// </summary>
        public IEnumerable<Detail_Contrat_VenteItemViewModel> forChildrenToOptimize_Vue_Detail_Contrat_Vente
        {
            get
            {
                return (IEnumerable<Detail_Contrat_VenteItemViewModel>)Contrat_Vente_Contenu ?? new List<Detail_Contrat_VenteItemViewModel>();
            }
        }
    }
}
