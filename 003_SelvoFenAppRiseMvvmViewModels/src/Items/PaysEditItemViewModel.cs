/*
 * Edit screen model for one Pays, with a verification field for each of its seven columns. Only
 * Libelle, Code and Code_ISO_3166_2 get rules, so Code_Logipal, GDSN_EAL08 and CEE are accepted as
 * entered. Saving adds the entity or updates it through PaysDataStore, depending on IsEditing.
 * There are no lists to load, so the only initialization step overridden is the rules step.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using static SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.Pays>;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class PaysEditItemViewModel : ObservableEditItemViewModel<Pays>
    {
        public PaysEditItemViewModel(Pays item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Pays_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Pays_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Code = new();
            Code_ISO_3166_2 = new();
            Code_Logipal = new();
            GDSN_EAL08 = new();
            CEE = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }

        [Reactive] public VerificationField<string> Libelle { get; set; }

        [Reactive] public VerificationField<string> Code { get; set; }

        [Reactive] public VerificationField<string> Code_ISO_3166_2 { get; set; }

        [Reactive] public VerificationField<string> Code_Logipal { get; set; }

        [Reactive] public VerificationField<string> GDSN_EAL08 { get; set; }

        [Reactive] public VerificationField<bool> CEE { get; set; }


        public override async Task Initialize_5_VerificationRules(Pays item)
        {
            // Task.Delay(0) returns an already completed task, so the method stays async without
            // actually waiting.
            await Task.Delay(0);
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            // Code allows up to 3 characters and Code_ISO_3166_2 only 2. For example, "FRA" fits
            // Code but fails the ISO field, while "FR" passes both.
            Code.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 3));
            Code_ISO_3166_2.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 2));
        }


        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {
            // Uses the same add-or-update choice as the other edit models, returning the store's
            // success flag and long.
            if (IsEditing)
                return await DataAccessService.Current.PaysDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.PaysDataStore.AddEntityAsync(toAddOrUpdate);
        }

    }
}
