/*
 * Backs the create and edit form for a VAT rate. Each bindable field is wrapped in a
 * VerificationField that carries its own validation rule and error message. The rules are
 * installed in the fifth initialization stage. SaveAsync sends the base class's toAddOrUpdate
 * entity to the Taux_TVA data store, as an update or an insert depending on IsEditing.
 */
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;

using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;

namespace  SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Taux_TVAEditItemViewModel : ObservableEditItemViewModel<Taux_TVA>
    {
        /// <summary>
        /// Passing no item gives create mode. The base receives the identifier selector, the create
        /// and update title resource keys, and Libelle as the display label.
        /// </summary>
        public Taux_TVAEditItemViewModel(Taux_TVA item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Taux_TVA_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Taux_TVA_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            EndConstructor();
        }

        #region Fields (for binding in edit mode, giving error message)
        [Reactive] public Verifications.VerificationField<long> Identifiant { get; set; } = new(default(long));
        [Reactive] public Verifications.VerificationField<double?> Valeur { get; set; } = new(default(double?));
        [Reactive] public Verifications.VerificationField<string> Libelle { get; set; } = new(default(string));
        [Reactive] public Verifications.VerificationField<int?> Code { get; set; } = new(default(int?));
        [Reactive] public Verifications.VerificationField<string> Compte_Comptable_Achat { get; set; } = new(default(string));
        [Reactive] public Verifications.VerificationField<string> Compte_Comptable_Vente { get; set; } = new(default(string));
        /// <summary>
        /// Identifiant and Neutralise get no rule in Initialize_5_VerificationRules, unlike the
        /// other fields.
        /// </summary>
        [Reactive] public Verifications.VerificationField<bool> Neutralise { get; set; } = new(default(bool));
        
        
        
        #endregion
        
        #region Verification Rules
        public override async Task Initialize_5_VerificationRules(Taux_TVA item)
        {
            // This completes at once and only gives the async method something to await.
            await Task.Delay(0);

            // Libelle
            Libelle.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            // Compte_Comptable_Achat
            Compte_Comptable_Achat.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 8));
            // Compte_Comptable_Vente
            Compte_Comptable_Vente.ResetVerificationRule((x) => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 8));
            // Valeur
            Valeur.ResetVerificationRule((x) => Verifications.Double.NotEmpty(x).AndBetween(x, 0, 100));
            // Code
            Code.ResetVerificationRule((x) => Verifications.Int.NotEmpty(x));
            
        }
        #endregion
        
        #region Entity Creation or Update
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // For both branches, the store's result tuple is returned unchanged.
            if(IsEditing)
                return await DataAccessService.Current.Taux_TVADataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                return await DataAccessService.Current.Taux_TVADataStore.AddEntityAsync(toAddOrUpdate);
        }
        #endregion
    }
}
