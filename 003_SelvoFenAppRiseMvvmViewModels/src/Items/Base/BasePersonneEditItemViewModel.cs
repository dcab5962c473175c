/*
 * View model base for editing any entity derived from Personne. It keeps one VerificationField per
 * editable person property, loads the sex lookup list, and fills sex, address and photo from the
 * entity during the base class's numbered initialization steps. It then sets the validation rules
 * and saves the photo and address before the person. Chats, files and follow-ups are fetched per
 * person through the DataAccessService.Current data stores. Address handling is skipped whenever
 * PageTitle contains "Contact", both when loading and when validating.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BasePersonneEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Personne, new()
    {
        /// <summary>
        /// The generic item is cast to Personne, which the type constraint always allows, so the
        /// store can query by person.
        /// </summary>
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item) => 
            await DataAccessService.Current.CHATDataStore.GetChatsOfPersonneAsync((Personne)item);
        /// <summary>
        /// Returns true even when chat is null, in which case nothing is assigned.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if(chat != null)
                chat.Personne = identifier;
            return true;
        }
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item) => 
            await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfPersonneAsync((Personne)item);
        /// <summary>
        /// Unlike SetForeignKeyChat there is no null check, so the FILE_LAPS argument must not be
        /// null.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)  => chat.Personne = identifier; 
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item) => 
            await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfPersonneAsync((Personne)item);

        #region Properties
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Nom { get; set; }
        [Reactive] public VerificationField<string> Prenom { get; set; }
        [Reactive] public VerificationField<string> Telephone { get; set; }
        [Reactive] public VerificationField<string> Mobile { get; set; }
        [Reactive] public VerificationField<string> Email { get; set; }
        [Reactive] public VerificationField<bool> Parti { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Naissance { get; set; }
        [Reactive] public VerificationField<Vue_Sex_List> Sex { get; set; }
        [Reactive] public VerificationField<FichierItemViewModel> Fichier_Photo { get; set; }
        [Reactive] public VerificationField<AdresseEditItemViewModel> Adresse { get; set; }
        #endregion

        #region Lists
        [Reactive] public List<Vue_Sex_List> List_Sex { get; set; }
        #endregion


        /// <summary>
        /// The base class gets two selectors: one for the person's Identifiant and one for the full
        /// name used in update information. Both cast through object because T is generic, and both
        /// yield null for a null item.
        /// </summary>
        public BasePersonneEditItemViewModel(T item, ResourceKeys pageTitleCreate, ResourceKeys pageTitleUpdate, string identifierFromAnotherModule = null) : base(item, base_item => ((Personne)(object)base_item)?.Identifiant, pageTitleCreate, pageTitleUpdate, funcToGetStringForUpdateInformation: base_item => ((Personne)(object)base_item)?.GetFullName(), identifierFromAnotherModule: identifierFromAnotherModule)
        {
            // Every field is created here, so later steps can set Value without checking for null.
            Identifiant = new VerificationField<long>();
            Nom = new VerificationField<string>();
            Prenom = new VerificationField<string>();
            Telephone = new VerificationField<string>();
            Mobile = new VerificationField<string>();
            Email = new VerificationField<string>();
            Sex = new VerificationField<Vue_Sex_List>();
            Fichier_Photo = new VerificationField<FichierItemViewModel>();
            Adresse = new VerificationField<AdresseEditItemViewModel>();
            Parti = new VerificationField<bool>();
            Date_Naissance = new VerificationField<DateTime?>();

        }

        #region Photo
        public ReactiveCommand<object, Unit> BrowseFichier_PhotoCommand { get; private set; }
        /// <summary>
        /// If the picker returns null, for example when the user cancels, the current photo is
        /// kept.
        /// </summary>
        async void BrowseFichier_PhotoCommandAsync(object sender)
        {
            var fichier_Photo = await ShellViewModel.Current.ActionToPickAPicture();
            if (fichier_Photo != null)
                Fichier_Photo.Value = fichier_Photo;
        }
        void InitializeBrowseFichier_PhotoCommand() => BrowseFichier_PhotoCommand = Command.Create<object>(BrowseFichier_PhotoCommandAsync, this);
        #endregion

        /// <summary>
        /// Adds the photo command to the commands the base class creates.
        /// </summary>
        protected override void InitializeMoreCommands() => InitializeBrowseFichier_PhotoCommand();

        #region Initialize task methods ===============================================

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The base class's list tasks are queued first, then the sex list load is queued after
            // them.
            AddLoadListTask(async () =>
            {
                List_Sex = (await DataAccessService.Current.SexDataStore.GetViewItemsAsync(false)).ToList();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await Task.Delay(millisecondsDelay: 0);

            // Matches the entity's sex key against the loaded list. With no match, or a null item,
            // Value stays null, and the NotNull rule set in step 5 then fails.
            Sex.Value = List_Sex.FirstOrDefault(x => x.Identifiant == ((Personne)item)?.Sex);

            if (!PageTitle.Contains("Contact"))
            {
                // A person without an address queries with key 0. Whatever comes back is still
                // wrapped in a new AdresseEditItemViewModel.
                var adresse = await DataAccessService.Current.AdresseDataStore.GetViewItemAsync(((Personne)item)?.Adresse ?? 0);
                Adresse.Value = new AdresseEditItemViewModel(adresse, null);
            }
            else
                Adresse.Value = null;

            // The photo is looked up only when the entity has a Fichier_Photo key; otherwise the
            // field is cleared.
            var fichier_Photo = ((Personne)(object)item)?.Fichier_Photo is null ? null : await DataAccessService.Current.FichierDataStore.GetViewItemAsync(item.Fichier_Photo.Value);
            Fichier_Photo.Value = fichier_Photo is null ? null : new FichierItemViewModel(fichier_Photo);

        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await Task.Delay(millisecondsDelay: 0);

            // Last and first names are required and limited to 255 characters.
            Nom.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            Prenom.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x).AndMaxSize(x, 255));
            // Phone numbers may be empty or at most 20 characters.
            Telephone.ResetVerificationRule(x => Verifications.String.MustBeEmpty(x).OrMaxSize(x, 20));
            Mobile.ResetVerificationRule(x => Verifications.String.MustBeEmpty(x).OrMaxSize(x, 20));
            // The email chain combines an empty check, a 60-character limit and a mail-format
            // check.
            Email.ResetVerificationRule(x => Verifications.String.MustBeEmpty(x).OrMaxSize(x, 60).AndIsMail(x));
            Sex.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            
            // The address rule returns the negated result of the address view model's own
            // ValidatePropertiesAsync, paired with an empty message.
            if (!PageTitle.Contains("Contact"))
                Adresse.ResetVerificationRule(async x => new Tuple<bool, string>(!await x.ValidatePropertiesAsync(), string.Empty));
        }

        #endregion

        public async Task SaveBaseAsync()
        {
            //Fichier_Photo
            if (Fichier_Photo?.Value != null)
            {
                // Only a photo not yet stored (Identifiant 0) is added. Item1 reports success and
                // Item2 carries the new key; on failure the previous key is kept.
                if (Fichier_Photo.Value.Identifiant == 0)
                {
                    var resultPhoto = await DataAccessService.Current.FichierDataStore.AddEntityAsync((Fichier)Fichier_Photo.Value.GetAssociatedItem());
                    toAddOrUpdate.Fichier_Photo = resultPhoto.Item1 ? resultPhoto.Item2 : toAddOrUpdate.Fichier_Photo;
                }
            }

            //Adresse
            if (Adresse?.Value?.Identifiant != null)
            {
                // An address with Identifiant 0 is added and any other is updated; either way the
                // returned key replaces toAddOrUpdate.Adresse only on success.
                var resultAdresse = Adresse.Value.Identifiant.Value == 0 ? await DataAccessService.Current.AdresseDataStore.AddEntityAsync(await Adresse.Value.GetEntityToSaveAsync()) : await DataAccessService.Current.AdresseDataStore.UpdateEntityAsync(await Adresse.Value.GetEntityToSaveAsync());
                toAddOrUpdate.Adresse = resultAdresse.Item1 ? resultAdresse.Item2 : toAddOrUpdate.Adresse;
            }

        }

        public async Task AfterSaveItemAsync(long id)
        {

        }
    }
}
