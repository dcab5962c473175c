using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Form of a parcel carrier (messagerie) a company ships with, opened from the company form's
    /// Command_Messagerie_Add: the carrier's code.
    /// </summary>
    public class Messagerie_EntrepriseEditItemViewModel : ObservableEditItemViewModel<Vue_Messagerie_List>
    {
        public Messagerie_EntrepriseEditItemViewModel(Vue_Messagerie_List item = null, string identifierFromAnotherModule = null)
            : base(item, x => null, "Messagerie", "Messagerie", x => x?.Code_Messagerie, identifierFromAnotherModule)
        {
            Code_Messagerie = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public VerificationField<string> Code_Messagerie { set; get; }

        #endregion

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Opened from the company form: the carrier is handed back to its waiting action, as
            // the address and bank details forms do.
            if (FromAnotherModule)
            {
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule, toAddOrUpdate);
                return new Tuple<bool, long>(true, 0);
            }
            return await base.SaveAsync();
        }
    }
}
