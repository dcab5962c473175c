/*
 * A view model for creating or updating an Informations_Bancaire record through seven string
 * verification fields with size rules. Saving can take one of three paths. When opened from
 * another module, the entity is passed back through WaitingFormService under the caller's
 * identifier and the data store is not touched. Otherwise IsEditing chooses between updating and
 * adding through the Informations_Bancaire data store.
 */
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Informations_Bancaire_EntrepriseEditItemViewModel : ObservableEditItemViewModel<Informations_Bancaire>
    {
        /// <summary>
        /// The default arguments allow a blank create form; Libelle is the display selector, and
        /// the title keys are the Informations_Bancaires ones.
        /// </summary>
        public Informations_Bancaire_EntrepriseEditItemViewModel(Informations_Bancaire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Informations_Bancaires_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Informations_Bancaires_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Banque = new();
            Guichet = new();
            Numero_Compte = new();
            Cle = new();
            SWIFT = new();
            IBAN = new();
            EndConstructor();
        }

        #region Properties

        [Reactive]
        public VerificationField<long> Identifiant { set; get; }

        [Reactive]
        public VerificationField<string> Libelle { set; get; }

        [Reactive]
        public VerificationField<string> Banque { set; get; }

        [Reactive]
        public VerificationField<string> Guichet { set; get; }

        [Reactive]
        public VerificationField<string> Numero_Compte { set; get; }

        [Reactive]
        public VerificationField<string> Cle { set; get; }

        [Reactive]
        public VerificationField<string> SWIFT { set; get; }

        [Reactive]
        public VerificationField<string> IBAN { set; get; }

 

        #endregion
        #region Methodes
        /// <summary>
        /// This form has no lists to load, so the override completes immediately.
        /// </summary>
        public async override Task Initialize_0_LoadListsAsync()
        {
            await Task.Delay(0);
        }

        public async override Task Initialize_5_VerificationRules(Informations_Bancaire item)
        {
            await Task.Delay(0);
            // Libelle, Banque, Guichet, Numero_Compte and Cle each combine a
            // not-empty-or-whitespace check with size caps of 45, 5, 5, 11 and 2.
            Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 45));
            Banque.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 5));
            Guichet.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 5));
            Numero_Compte.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 11));
            Cle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 2));
            // SWIFT and IBAN get only size caps of 14 and 34, with no non-empty check, unlike the
            // five fields above.
            SWIFT.ResetVerificationRule(x => Verifications.String.MaxSize(x, 14));
            IBAN.ResetVerificationRule(x => Verifications.String.MaxSize(x, 34));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // In this branch nothing is persisted: the method reports success with whatever
            // Identifiant toAddOrUpdate currently holds, which is not store-assigned.
            if (FromAnotherModule)
            {
                // EndActionAsync receives the object that Cloner.SetParent builds from a new
                // Vue_Informations_Bancaire_Entreprise_List and toAddOrUpdate, keyed by
                // IdentifierFromAnotherModule.
                await WaitingFormService.Current.EndActionAsync(IdentifierFromAnotherModule,
                    Cloner.SetParent(new Vue_Informations_Bancaire_Entreprise_List(), toAddOrUpdate));
                return new Tuple<bool, long>(true, toAddOrUpdate.Identifiant);
            }
            // This point is reached only when not opened from another module; IsEditing then
            // selects update over add, and the store's tuple is returned unchanged.
            if (IsEditing)
            {
                return await DataAccessService.Current.Informations_BancaireDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Informations_BancaireDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }

        #endregion
    }
}
