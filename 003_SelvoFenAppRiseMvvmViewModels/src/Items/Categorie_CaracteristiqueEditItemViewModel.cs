/*
 * Edit form for a characteristic category, with each field wrapped in a verification field. The
 * base receives selectors for the identifier and the label, plus title resource keys for create
 * and update mode. Step 5 sets the validation rules. SaveAsync sends the base's toAddOrUpdate to
 * the data store, updating or adding depending on IsEditing.
 */
using ReactiveUI;
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using static SelvoFen.App.Services.DataAccessService;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Categorie_CaracteristiqueEditItemViewModel : ObservableEditItemViewModel<Categorie_Caracteristique>
    {
        /// <summary>
        /// The two lambdas tell the base how to read an entity's identifier and its display label.
        /// Both tolerate a null entity.
        /// </summary>
        public Categorie_CaracteristiqueEditItemViewModel(Categorie_Caracteristique item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Caracteristique_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Caracteristique_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // Every field is created before EndConstructor, so none of them is null once
            // construction ends.
            Identifiant = new();
            Libelle = new();
            Libelle_En = new();
            OrderFT = new();
            IsNutritionnel = new();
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
        public Verifications.VerificationField<int> OrderFT { get; set; }
        [Reactive]
        public Verifications.VerificationField<bool> IsNutritionnel { get; set; }

        #endregion Properties

        #region Methods

        public override async Task Initialize_5_VerificationRules(Categorie_Caracteristique item)
        {
            // This returns a completed task, so the rules below are set synchronously.
            await Task.Delay(0);
            // Both labels must be non-blank and at most 255 characters long. An all-space label
            // fails the first check.
            this.Libelle.ResetVerificationRule((x) => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
            this.Libelle_En.ResetVerificationRule((x) => { return Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255); });
            // OrderFT must pass Int.NotEmpty. Identifiant and IsNutritionnel get no rule here.
            this.OrderFT.ResetVerificationRule((x) => { return Verifications.Int.NotEmpty(x); });

        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // IsEditing picks the store call: update for an existing entity, add for a new one.
            // The store's tuple is returned unchanged.
            if (this.IsEditing)
                return await Current.Categorie_CaracteristiqueDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await Current.Categorie_CaracteristiqueDataStore.AddEntityAsync(toAddOrUpdate);
        }

        #endregion Methods
    }
}
