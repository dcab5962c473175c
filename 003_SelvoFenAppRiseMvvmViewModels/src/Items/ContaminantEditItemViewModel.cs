/*
 * Edit form for a contaminant, with verification fields for the identifier, the two labels and the
 * two display texts. The base gets selectors for the identifier and the label, and title resource
 * keys for create and update. Step 5 requires both labels. SaveAsync sends toAddOrUpdate to the
 * contaminant store, as an update or an add.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Services.DataAccessService;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class ContaminantEditItemViewModel : ObservableEditItemViewModel<Contaminant>
    {
        /// <summary>
        /// A null item and a null module identifier are the defaults. The label selector returns
        /// null when the item is null.
        /// </summary>
        public ContaminantEditItemViewModel(Contaminant item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Contaminant_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Contaminant_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Libelle_En = new();
            InfoAAfficher = new();
            InfoAAfficher_En = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> Libelle_En { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> InfoAAfficher { get; set; }
        [Reactive]
        public Verifications.VerificationField<string> InfoAAfficher_En { get; set; }

        #endregion Properties

        #region Methods

        public override async Task Initialize_5_VerificationRules(Contaminant item)
        {
            await Task.Delay(0);
            // Both language labels get the same rule: not blank and no more than 255 characters.
            // InfoAAfficher and InfoAAfficher_En are left without rules, so any text passes.
            this.Libelle.ResetVerificationRule((x) => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
            this.Libelle_En.ResetVerificationRule((x) => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Update runs in edit mode and add runs otherwise. The store's result is returned as
            // it is.
            if (this.IsEditing)
                return await Current.ContaminantDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await Current.ContaminantDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion Methods
    }
}
