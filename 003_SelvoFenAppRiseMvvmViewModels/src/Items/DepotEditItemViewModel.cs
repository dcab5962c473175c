/*
 * Edits a Depot entity through one reactive verification field per property, where the Adresse
 * field holds a nested AdresseEditItemViewModel rather than a plain value. The entity-specifics
 * step loads that address view model from the address data store. The rule step validates the
 * label, two flags and the nested address. SaveAsync first adds or updates the address and copies
 * the saved address id into toAddOrUpdate. Only then does it add or update the depot, and it stops
 * with a failure tuple if the address step did not succeed.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using System;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public partial class DepotEditItemViewModel : ObservableEditItemViewModel<Depot>
    {
        /// <summary>
        /// Follows the same base-argument pattern: key selector Identifiant, create and update
        /// title keys, and Libelle as the display selector; all fourteen fields are created empty
        /// before EndConstructor.
        /// </summary>
        public DepotEditItemViewModel(Depot item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Depot_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Depot_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Selectable = new();
            Direct = new();
            Adresse = new();
            Commentaire_Livraison = new();
            IsDefault = new();
            IsCasse = new();
            IsDon = new();
            IsEchantillons = new();
            IsTransformation = new();
            Hayon = new();
            Ouverture_Debut = new();
            Ouverture_Fin = new();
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

        #region Selectable
        private Verifications.VerificationField<bool> _Selectable;
        public Verifications.VerificationField<bool> Selectable
        { get => _Selectable; set => this.RaiseAndSetIfChanged(ref _Selectable, value); }
        #endregion

        #region Direct
        private Verifications.VerificationField<bool> _Direct;
        public Verifications.VerificationField<bool> Direct
        { get => _Direct; set => this.RaiseAndSetIfChanged(ref _Direct, value); }
        #endregion

        #region Adresse
        /// <summary>
        /// Holds a whole nested view model, so the rule below checks it through that view model's
        /// own ValidatePropertiesAsync, and saving builds its entity through GetEntityToSaveAsync.
        /// </summary>
        private Verifications.VerificationField<AdresseEditItemViewModel> _Adresse;
        public Verifications.VerificationField<AdresseEditItemViewModel> Adresse
        { get => _Adresse; set => this.RaiseAndSetIfChanged(ref _Adresse, value); }
        #endregion

        #region Commentaire_Livraison
        private Verifications.VerificationField<string> _Commentaire_Livraison;
        public Verifications.VerificationField<string> Commentaire_Livraison
        { get => _Commentaire_Livraison; set => this.RaiseAndSetIfChanged(ref _Commentaire_Livraison, value); }
        #endregion

        #region IsDefault
        private Verifications.VerificationField<bool> _IsDefault;
        public Verifications.VerificationField<bool> IsDefault
        { get => _IsDefault; set => this.RaiseAndSetIfChanged(ref _IsDefault, value); }
        #endregion

        #region IsCasse
        private Verifications.VerificationField<bool> _IsCasse;
        public Verifications.VerificationField<bool> IsCasse
        { get => _IsCasse; set => this.RaiseAndSetIfChanged(ref _IsCasse, value); }
        #endregion

        #region IsDon
        private Verifications.VerificationField<bool> _IsDon;
        public Verifications.VerificationField<bool> IsDon
        { get => _IsDon; set => this.RaiseAndSetIfChanged(ref _IsDon, value); }
        #endregion

        #region IsEchantillons
        private Verifications.VerificationField<bool> _IsEchantillons;
        public Verifications.VerificationField<bool> IsEchantillons
        { get => _IsEchantillons; set => this.RaiseAndSetIfChanged(ref _IsEchantillons, value); }
        #endregion

        #region IsTransformation
        private Verifications.VerificationField<bool> _IsTransformation;
        public Verifications.VerificationField<bool> IsTransformation
        { get => _IsTransformation; set => this.RaiseAndSetIfChanged(ref _IsTransformation, value); }
        #endregion

        #region Hayon
        private Verifications.VerificationField<bool> _Hayon;
        public Verifications.VerificationField<bool> Hayon
        { get => _Hayon; set => this.RaiseAndSetIfChanged(ref _Hayon, value); }
        #endregion

        #region Ouverture_Debut
        /// <summary>
        /// Both opening-hour bounds are nullable and get no rule below, so either one may be left
        /// empty.
        /// </summary>
        private Verifications.VerificationField<TimeSpan?> _Ouverture_Debut;
        public Verifications.VerificationField<TimeSpan?> Ouverture_Debut
        { get => _Ouverture_Debut; set => this.RaiseAndSetIfChanged(ref _Ouverture_Debut, value); }
        #endregion

        #region Ouverture_Fin
        private Verifications.VerificationField<TimeSpan?> _Ouverture_Fin;
        public Verifications.VerificationField<TimeSpan?> Ouverture_Fin
        { get => _Ouverture_Fin; set => this.RaiseAndSetIfChanged(ref _Ouverture_Fin, value); }
        #endregion


        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Depot item)
        {
            // When item is null or carries no address, id 0 is requested; whatever view item the
            // store returns is wrapped in a new address view model with no identifier from another
            // module.
            this.Adresse.Value = new AdresseEditItemViewModel(await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(item?.Adresse ?? 0, false), null);
        }

        public override async Task Initialize_5_VerificationRules(Depot item)
        {
            await Task.Delay(0);

            // Only Libelle, Selectable, Direct and Adresse get rules; the other fields are left
            // without one.
            this.Libelle.ResetVerificationRule(x =>
                Verifications.String.NotEmptyOrWhitespace(x)
            .AndMaxSize(x, 255));

            this.Selectable.ResetVerificationRule(x =>
                Verifications.Object.NotNull(x)
            );

            this.Direct.ResetVerificationRule(x =>
                Verifications.Object.NotNull(x)
            );

            // The rule is asynchronous: it awaits the nested view model's validation and maps true
            // or false to OK or KO, always with an empty message.
            this.Adresse.ResetVerificationRule(async x => new Tuple<bool, string>((await x.ValidatePropertiesAsync()) ? OK : KO, string.Empty));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // Stays null when there is no address view model or it has no Identifiant field, which
            // sends the save down the failure branch below.
            Tuple<bool, long> resultatSaveAdresse = null;

            if (this.Adresse.Value != null && this.Adresse.Value.Identifiant != null)
            {
                // An address Identifiant of 0 marks a new address, so it is added; any other value
                // updates the existing address.
                if (this.Adresse.Value.Identifiant.Value == 0)
                {
                    resultatSaveAdresse = await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await this.Adresse.Value.GetEntityToSaveAsync());
                }
                else
                {
                    resultatSaveAdresse = await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await this.Adresse.Value.GetEntityToSaveAsync());
                }
            }
            if (resultatSaveAdresse != null && resultatSaveAdresse.Item1)
            {
                // The depot stores the address id returned by the address save. For example, if a
                // new address is added and the store returns (true, 42), toAddOrUpdate.Adresse
                // becomes 42 before the depot itself is saved.
                this.toAddOrUpdate.Adresse = resultatSaveAdresse.Item2;
            }
            else
            {
                // Records an ExpectationFailed error whose wording says "ajout" when the address
                // id is 0 or missing and "modification" otherwise, then returns (false, 0) without
                // saving the depot.
                ByPassErrorSaveService.Current.SetLastErrorMessage(System.Net.HttpStatusCode.ExpectationFailed, "Erreur dans l'" + ((this.Adresse.Value?.Identifiant?.Value ?? 0) == 0 ? "ajout" : "modification") + " de l'adresse associée");
                return new Tuple<bool, long>(false, 0);
            }


            // IsEditing alone chooses between updating and adding the depot, whichever path the
            // address save took.
            if (this.IsEditing)
            {
                return await DataAccessService.Current.DepotDataStore.UpdateEntityAsync(this.toAddOrUpdate);
            }
            return await DataAccessService.Current.DepotDataStore.AddEntityAsync(this.toAddOrUpdate);
        }
    }
}
