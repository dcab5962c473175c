/*
 * Edits a shelf record whose only checked field is its number. The constructor creates both fields
 * before EndConstructor, the verification step gives the number its rule, and SaveAsync hands the
 * entity held in toAddOrUpdate to the shelf store.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Strings.Enums;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of a warehouse shelf (Rayon): its number only.
    /// </summary>
    public class RayonEditItemViewModel : ObservableEditItemViewModel<Rayon>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Numero { get; set; }

        public RayonEditItemViewModel(Rayon item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Rayon_Edit_Title_Create, ResourceKeys.Rayon_Edit_Title_Update, x => x?.Numero, identifierFromAnotherModule)
        {
            Identifiant = new();
            Numero = new();
            EndConstructor();
        }

        public override async Task Initialize_5_VerificationRules(Rayon item)
        {
            await base.Initialize_5_VerificationRules(item);

            // The number must be non-blank, and the size check caps it at 255 characters.
            Numero.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks the call: an existing shelf is updated and a new one is added, and
            // either way the (success flag, identifier) tuple is returned as it is.
            if (IsEditing)
                return await DataAccessService.Current.RayonDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.RayonDataStore.AddEntityAsync(toAddOrUpdate);
        }
    }
}
