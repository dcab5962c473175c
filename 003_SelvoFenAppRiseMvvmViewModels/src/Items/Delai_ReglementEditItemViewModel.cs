/*
 * Edits a Delai_Reglement entity through one reactive verification field per entity property, then
 * saves it through the Delai_Reglement data store. The constructor creates all seven fields before
 * calling EndConstructor. The rule method sets checks on six of them. The entity-specifics method
 * wires FinDeMois and FinDecade so that switching either one on clears the other. SaveAsync sends
 * toAddOrUpdate to update or add, depending on IsEditing.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Delai_ReglementEditItemViewModel : ObservableEditItemViewModel<Delai_Reglement>
    {
        /// <summary>
        /// Gives the base class the entity key selector (Identifiant), the create and update title
        /// resource keys and the Libelle selector; a null item is allowed and is passed on as is.
        /// </summary>
        public Delai_ReglementEditItemViewModel(Delai_Reglement item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Delai_Reglement_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Delai_Reglement_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // The methods below dereference each field without a null check, so every field is
            // created here, before EndConstructor.
            Identifiant = new();
            Libelle = new();
            Code = new();
            Valeur = new();
            FinDeMois = new();
            FinDecade = new();
            Le = new();
            EndConstructor();
        }

        #region Identifiant
        private Verifications.VerificationField<long> _Identifiant;
        public Verifications.VerificationField<long> Identifiant
        { get => _Identifiant; set => this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        #endregion

        #region Libelle
        private Verifications.VerificationField<string> _Libelle;
        public Verifications.VerificationField<string> Libelle
        { get => _Libelle; set => this.RaiseAndSetIfChanged(ref _Libelle, value); }
        #endregion

        #region Code
        private Verifications.VerificationField<string> _Code;
        public Verifications.VerificationField<string> Code
        { get => _Code; set => this.RaiseAndSetIfChanged(ref _Code, value); }
        #endregion

        #region Valeur
        private Verifications.VerificationField<int?> _Valeur;
        public Verifications.VerificationField<int?> Valeur
        { get => _Valeur; set => this.RaiseAndSetIfChanged(ref _Valeur, value); }
        #endregion

        #region FinDeMois
        private Verifications.VerificationField<bool> _FinDeMois;
        public Verifications.VerificationField<bool> FinDeMois
        { get => _FinDeMois; set => this.RaiseAndSetIfChanged(ref _FinDeMois, value); }
        #endregion

        #region FinDecade
        private Verifications.VerificationField<bool> _FinDecade;
        public Verifications.VerificationField<bool> FinDecade
        { get => _FinDecade; set => this.RaiseAndSetIfChanged(ref _FinDecade, value); }
        #endregion

        #region Le
        private Verifications.VerificationField<int> _Le;
        public Verifications.VerificationField<int> Le
        { get => _Le; set => this.RaiseAndSetIfChanged(ref _Le, value); }
        #endregion


        public override async Task Initialize_5_VerificationRules(Delai_Reglement item)
        {
            // A zero delay returns an already completed task, so this await does not wait.
            await Task.Delay(0);

            // Libelle and Code share the same rule: not empty or whitespace, and at most 255
            // characters.
            this.Libelle.ResetVerificationRule(x =>
                Verifications.String.NotEmptyOrWhitespace(x)
            .AndMaxSize(x, 255));

            this.Code.ResetVerificationRule(x =>
                Verifications.String.NotEmptyOrWhitespace(x)
            .AndMaxSize(x, 255));

            // Valeur is int? and Le is int, but both use Int.NotEmpty; the two boolean flags only
            // need to be non-null.
            this.Valeur.ResetVerificationRule(x =>
                Int.NotEmpty(x)
            );

            this.FinDeMois.ResetVerificationRule(x =>
                Verifications.Object.NotNull(x)
            );

            this.FinDecade.ResetVerificationRule(x =>
                Verifications.Object.NotNull(x)
            );

            this.Le.ResetVerificationRule(x =>
                Int.NotEmpty(x)
            );

        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Delai_Reglement item)
        {
            // Skip(1) drops the value WhenAnyValue emits on subscription, so an entity loaded with
            // both flags true keeps them; only later changes trigger the exclusion.
            this.WhenAnyValue(x => x.FinDeMois.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    // Only a switch to true clears the other flag. For example, if FinDeMois is
                    // true and the user sets FinDecade to true, the second handler sets FinDeMois
                    // to false; this handler then receives false and does nothing, so the two
                    // handlers do not loop.
                    if (x)
                    {
                        this.FinDecade.Value = false;
                    }
                });

            this.WhenAnyValue(x => x.FinDecade.Value)
                .Skip(1)
                .Subscribe(x =>
                {
                    if (x)
                    {
                        this.FinDeMois.Value = false;
                    }
                });

        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The data store's tuple, a success flag and a long, is returned unchanged; a failed
            // result is not handled here.
            if (this.IsEditing)
            {
                return await DataAccessService.Current.Delai_ReglementDataStore.UpdateEntityAsync(this.toAddOrUpdate);
            }
            return await DataAccessService.Current.Delai_ReglementDataStore.AddEntityAsync(this.toAddOrUpdate);


        }
    }
}
