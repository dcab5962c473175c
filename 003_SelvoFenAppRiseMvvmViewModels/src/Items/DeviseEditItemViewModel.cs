/*
 * Edit-screen view model for a Devise record. The constructor gives the base class selectors for
 * the identifier and label, plus create and update title keys, then creates one verification field
 * per editable column. Initialize_5_VerificationRules attaches non-empty and length checks to
 * those fields. SaveAsync sends toAddOrUpdate to the Devise data store, updating or adding
 * depending on IsEditing.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class DeviseEditItemViewModel : ObservableEditItemViewModel<Devise>
    {
        public DeviseEditItemViewModel(Devise item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Devise_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Devise_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // All five fields are assigned before EndConstructor runs.
            Identifiant = new();
            Libelle = new();
            Sigle = new();
            Code = new();
            IsDefault = new();
            EndConstructor();
        }

        #region Propriétés
		#region screen special

        #endregion

        #region db
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive] public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive] public Verifications.VerificationField<string> Sigle { get; set; }
        [Reactive] public Verifications.VerificationField<string> Code { get; set; }
        [Reactive] public Verifications.VerificationField<bool> IsDefault { get; set; }

		#endregion

		#region calculated
		#endregion
		#endregion

		#region Public methods
		public override async Task Initialize_5_VerificationRules(Devise item)
        {
            // Task.Delay(0) completes at once, so the rules are set synchronously.
            await Task.Delay(0);
            // For example, "   " fails as whitespace, and a 256-character label fails the 255
            // limit.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            Sigle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 25));
            Code.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            IsDefault.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

		public override async Task<Tuple<bool, long>> SaveAsync()
        {
			// IsEditing alone decides between update and add; both return the data store's bool
			// and long pair.
			if (IsEditing)
            {
                return await DataAccessService.Current.DeviseDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            return await DataAccessService.Current.DeviseDataStore.AddEntityAsync(toAddOrUpdate);
        }

		#endregion
	}
}
