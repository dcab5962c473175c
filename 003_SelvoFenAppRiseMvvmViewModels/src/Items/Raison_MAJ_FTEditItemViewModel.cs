/*
 * Edits a Raison_MAJ_FT with two fields, Identifiant and Libelle. Only Libelle gets a validation
 * rule, and saving chooses update or add from IsEditing.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    using System;
    using System.Threading.Tasks;
    using SelvoFen.Entities;
    using SelvoFen.Entities.Base;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using ReactiveUI.Fody.Helpers;
    using DATA = SelvoFen.App.Services.DataAccessService;
    using Enums = SelvoFen.App.Enums;
    using Mvvm = SelvoFen.App.Rise.Mvvm;
    using ViewModels = SelvoFen.App.Rise.Mvvm.ViewModels;
    public class Raison_MAJ_FTEditItemViewModel : ViewModels.Items.Base.ObservableEditItemViewModel<Raison_MAJ_FT>
    {
        /// <summary>
        /// The base receives selectors for the identifier and the display label, plus separate
        /// title keys for the create and update cases; item may be null.
        /// </summary>
        public Raison_MAJ_FTEditItemViewModel(Raison_MAJ_FT item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Raison_MAJ_FT_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Raison_MAJ_FT_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            EndConstructor();
        }


        #region Properties Management

        [Reactive]
        public Verifications.VerificationField<long> Identifiant { get; set; }

        [Reactive]
        public Verifications.VerificationField<string> Libelle { get; set; }

        #endregion Properties Management

        #region SubChildEditVM

        public override async Task Initialize_5_VerificationRules(Raison_MAJ_FT item)
        {
            await Task.Delay(0);

            // Libelle must be non-empty, not whitespace only, and at most 255 characters; both
            // checks are combined with AndMaxSize.
            this.Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
        }
        #endregion

        #region Save Management

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing chooses UpdateEntityAsync over AddEntityAsync; either way the data store's
            // result is returned unchanged.
            return IsEditing ? await DATA.Current.Raison_MAJ_FTDataStore.UpdateEntityAsync(this.toAddOrUpdate) : await DATA.Current.Raison_MAJ_FTDataStore.AddEntityAsync(this.toAddOrUpdate);
        }
        #endregion
    }
}
