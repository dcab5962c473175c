using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a commercial policy: a year-end rebate (RFA) flagged PolCom, which the
    /// commercial policy page lists. Everything else is the rebate screen.
    /// </summary>
    public class PolComEditItemViewModel : RFAEditItemViewModel
    {
        public PolComEditItemViewModel(RFA item = null, string identifierFromAnotherModule = null)
            : base(item, ResourceKeys.PolCom_Edit_Title_Create, ResourceKeys.PolCom_Edit_Title_Update, identifierFromAnotherModule)
        {
            EndConstructor();
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(RFA item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            // A record made here is always a commercial policy, or the page would not list it.
            PolCom.Value = true;
        }
    }
}
