/*
 * Generic base view model for a form that adds or edits one entity of type T. The constructor
 * picks add or edit mode from the item's identifier and builds the title. Initialize then runs a
 * fixed pipeline: wait for list loads, copy entity properties into same-named VerificationField
 * properties by reflection, load chats, attached files and follow-up rows, run the overridable
 * hooks, gather every field and install change tracking. The validate commands test the gathered
 * fields, may append an automatic chat message, build a fresh T from the fields, call the
 * overridable SaveAsync, then store chats and files under the returned identifier. The generic
 * helpers at the end send a child collection's updates, removals and additions to a data store,
 * removals always before additions.
 */
using SelvoFen.App.Exceptions;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.Logging;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using String = System.String;
using System.Net.Mail;
using SelvoFen.App.DataStores;
using SelvoFen.Strings.Helpers;
using SelvoFen.App.Enums;
using SelvoFen.Strings.Enums;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public partial class ObservableEditItemViewModel<T> : ObservableEditItemViewModel where T : class, new()
    {
        #region Properties et privates

        /// <summary>
        /// The entity given to the constructor, or null in add mode. Every Initialize step reads
        /// from it, while the save path builds a new T in BaseSaveAsync rather than changing this
        /// one.
        /// </summary>
        protected readonly T AssociatedItem;

        [Reactive] public string IdentifierFromAnotherModule { get; set; }

        /// <summary>
        /// Read only by ValidateAndComeBackCommandAsync after a successful save: it is called with
        /// the saved identifier, and a non-null result navigates back and closes this form, while a
        /// null result shows the success message instead.
        /// </summary>
        public Func<long, Task<ILazyViewModel>> GetMyOwnFormToComeBackOnForm { get; protected set; }

        /// <summary>
        /// Invoked once at the very end of Initialize with this view model as argument; any
        /// exception it throws is written to the console and initialization continues.
        /// </summary>
        public Func<object, Task> WhatToDoAfterOpenedAndLoaded { get; protected set; }

        /// <summary>
        /// Kept equal to the negation of FromAnotherModule by the WhenAnyValue pipeline set up at
        /// the end of the constructor.
        /// </summary>
        [ObservableAsProperty] public bool IsFirstModule { get; }

        /// <summary>
        /// True when a non-empty identifier from another module was passed; in edit mode it makes
        /// AjoutMessageModification add a fixed chat message instead of prompting the user.
        /// </summary>
        [Reactive] public bool FromAnotherModule { get; private set; }

        /// <summary>
        /// True only when an item was given and its identifier is neither null nor zero; decides
        /// the title, whether entry stamps are written on save, and the isAfterAdd flag passed to
        /// the after-save hooks.
        /// </summary>
        [Reactive] public bool IsEditing { get; private set; }

        [Reactive] public long IdentifiantToUpdate { get; private set; }

        /// <summary>
        /// Replaced by a fresh T on each BaseSaveAsync call and returned by GetEntityToSaveAsync.
        /// </summary>
        public T toAddOrUpdate { get; private set; }

        /// <summary>
        /// Loaded with the user view looked up from the entity's Salarie_Saisie identifier; on save
        /// the conversion fallback in SetPropertiesInEntity writes that user's Identifiant back
        /// into the entity.
        /// </summary>
        [Reactive] public VerificationField<Vue_Utilisateur_List> Salarie_Saisie { get; set; }

        [Reactive] public VerificationField<DateTime?> Date_Saisie { get; set; }

        /// <summary>
        /// Chat entries sorted by Date_Saisie when loaded. Entries added in the form have
        /// Identifiant 0, which SaveChatsAsync treats as additions.
        /// </summary>
        [Reactive] public VerificationField<BindingList<ChatLoader>> Chats { get; set; }
        [Reactive] public string Chat_Message { get; set; }
        [Reactive] public ChatLoader Chats_Selected { get; set; }
        /// <summary>
        /// Together with Chats_Updated, only entries whose Identifiant is non-zero are sent to the
        /// chat store on save; entries never stored are ignored.
        /// </summary>
        [Reactive] public List<ChatLoader> Chats_Removed { get; set; }
        [Reactive] public List<ChatLoader> Chats_Updated { get; set; }

        /// <summary>
        /// Follow-up rows sorted by mail_date on load; this class only displays and opens them and
        /// has no save path for them.
        /// </summary>
        [Reactive] public VerificationField<BindingList<Vue_SUIVI_LAPS_List>> Suivi_Laps { get; set; }

        [Reactive] public Vue_SUIVI_LAPS_List Suivi_Laps_Selected { get; set; }

        #endregion

        #region Constructeur

        /// <summary>
        /// Overload that turns the two resource keys into translated titles and forwards everything
        /// else unchanged.
        /// </summary>
        public ObservableEditItemViewModel(T item, Func<T, long?> GetIdentifierOfItem, ResourceKeys resourceTitleForAdd, ResourceKeys resourceTitleForUpdate, Func<T, string> funcToGetStringForUpdateInformation = null, string identifierFromAnotherModule = null, Func<object, Task> whatToDoAfterOpenedAndLoaded = null) :
            this(item, GetIdentifierOfItem, Translation.GetTranslation(resourceTitleForAdd), Translation.GetTranslation(resourceTitleForUpdate), funcToGetStringForUpdateInformation, identifierFromAnotherModule, whatToDoAfterOpenedAndLoaded)
        { }

        /// <summary>
        /// Filled by Initialize_6_LoadOrReloadVerificationFields and read by
        /// ValidatePropertiesAsync. Until Initialize reaches step 6 it is empty, and validating an
        /// empty list returns true.
        /// </summary>
        public List<IVerificationField> VerificationFields = new List<IVerificationField>();
        /// <summary>
        /// Tasks started by AddLoadListTask. Initialize awaits the ones present after
        /// Initialize_0_LoadListsAsync returns; tasks added later are not awaited there.
        /// </summary>
        protected List<Task> ListTachesLoadList = new List<Task>();
        /// <summary>
        /// Guard shared by the validate and cancel paths: each sets it to false while working and
        /// back to true in its finally block, so a second click during a save returns at once.
        /// </summary>
        private bool CanExecuteValidateOrCancel = true;

        public ObservableEditItemViewModel(T item, Func<T, long?> GetIdentifierOfItem, string titleForAdd, string titleForUpdate, Func<T, string> funcToGetStringForUpdateInformation = null, string identifierFromAnotherModule = null, Func<object, Task> whatToDoAfterOpenedAndLoaded = null)
        {
            this.AssociatedItem = item;
            // HasChanges stays false through Initialize, because the action that sets it is
            // installed only in the last step.
            HasChanges = false;

            this.FromAnotherModule = !string.IsNullOrEmpty(identifierFromAnotherModule);

            IdentifierFromAnotherModule = identifierFromAnotherModule ?? string.Empty;
            IsEditing = item != null;

            if (IsEditing)
            {
                // A missing identifier counts as zero, so an item whose identifier is null or 0
                // opens the form in add mode.
                IsEditing = (GetIdentifierOfItem.Invoke(item) ?? 0) != 0;
            }

            if (IsEditing)
            {
                // For example, an update title "Edit" and an information function returning "X42"
                // give "Edit - X42"; without the function the update title is used alone.
                PageTitle = titleForUpdate + (funcToGetStringForUpdateInformation != null ? " - " + funcToGetStringForUpdateInformation.Invoke(item) : string.Empty);
            }
            else
            {
                PageTitle = titleForAdd;
            }

            // The fields are created here, before Initialize, because the reflection copy skips
            // properties whose value is null and steps 6 and 7 gather only non-null
            // IVerificationField values.
            Salarie_Saisie = new VerificationField<Vue_Utilisateur_List>();
            Date_Saisie = new VerificationField<DateTime?>();
            Chats = new VerificationField<BindingList<ChatLoader>>();
            Chats_Removed = new List<ChatLoader>();
            Chats_Updated = new List<ChatLoader>();
            File_Laps = new VerificationField<BindingList<Vue_FILE_LAPS_List>>();
            File_Laps_Removed = new List<Vue_FILE_LAPS_List>();
            File_Laps_Updated = new List<Vue_FILE_LAPS_List>();
            Suivi_Laps = new VerificationField<BindingList<Vue_SUIVI_LAPS_List>>();

            WhatToDoAfterOpenedAndLoaded = whatToDoAfterOpenedAndLoaded;

            // Called at construction and again on each window activation; the base body is empty,
            // so only overrides give it effect.
            SetByPassService();

            // ToPropertyEx feeds the generated IsFirstModule property, which then updates whenever
            // FromAnotherModule changes.
            this.WhenAnyValue(x => x.FromAnotherModule).Select(x => !x).ToPropertyEx(this, x => x.IsFirstModule);
        }

        #endregion

        /// <summary>
        /// The task starts at once on the thread pool. It must be added before Initialize awaits
        /// the list, for instance from the constructor or Initialize_0_LoadListsAsync, to be waited
        /// on.
        /// </summary>
        public void AddLoadListTask(Func<Task> LoadListTask)
        {
            ListTachesLoadList.Add(Task.Run(LoadListTask));
        }

        #region IInitialize
        protected override async Task Initialize()
        {
            // Lists load first so that foreign-key lookups and field values copied later can find
            // their items.
            await Initialize_0_LoadListsAsync();
            await Task.WhenAll(ListTachesLoadList.ToArray());
            // The copy waits on a user lookup with .Result for Salarie_Saisie, so it runs under
            // Task.Run instead of blocking the calling thread.
            await Task.Run(() =>
            {
                SetPropertiesInVerificationFields(this, AssociatedItem);
            });
            // The hooks below run strictly in sequence and each receives the same associated item,
            // which may be null in add mode.
            await Initialize_1_FKAsync(AssociatedItem);
            await Initialize_2_ChatsAsync(AssociatedItem);
            await Initialize_2_File_LapsAsync(AssociatedItem);
            await Initialize_2_Suivi_LapsAsync(AssociatedItem);
            await Initialize_2_NNAsync(AssociatedItem);
            // The specifics hook runs both before and after Initialize_3_WhenAnyAsync, so
            // subclasses can set values either without or with their reactive subscriptions
            // active.
            await Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(AssociatedItem);
            await Initialize_3_WhenAnyAsync(AssociatedItem);
            await Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(AssociatedItem);
            await Initialize_5_VerificationRules(AssociatedItem);

            // Don't forget that
            Initialize_6_LoadOrReloadVerificationFields();

            if (WhatToDoAfterOpenedAndLoaded != null)
            {
                try
                {
                    // The callback gets this view model and runs after the fields are gathered but
                    // before change tracking starts, so values it sets do not raise HasChanges.
                    await WhatToDoAfterOpenedAndLoaded?.Invoke(this);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            // Change tracking is installed last. If SelfToCheckModify returns null, no field gets
            // a change action and HasChanges stays false.
            Initialize_7_SetChangesActionInVerificationFields(SelfToCheckModify());
        }

        /// <summary>
        /// Builds toAddOrUpdate as a fresh T filled from the fields by matching property names.
        /// Only in add mode are Salarie_Saisie and Date_Saisie stamped with the connected user and
        /// the current time; in edit mode they keep the values copied in from the entity.
        /// </summary>
        protected async Task BaseSaveAsync()
        {
            await Task.Delay(0);

            toAddOrUpdate = new T();
            SetPropertiesInEntity(this, toAddOrUpdate);
            if (!IsEditing)
            {
                SetPropertiesSaisieInEntity(this, toAddOrUpdate);
            }
        }

        /// <summary>
        /// Rebuilds the list from the public properties of the runtime type, so properties declared
        /// in subclasses are included. A property whose getter throws is skipped, and one field
        /// object reachable from two properties is listed and tested twice.
        /// </summary>
        private void Initialize_6_LoadOrReloadVerificationFields()
        {
            VerificationFields = new List<IVerificationField>();
            var lvmProperties = this.GetType().GetProperties();
            foreach (PropertyInfo lvmProperty in lvmProperties)
            {
                try
                {
                    object lvmPropertyValue = lvmProperty.GetValue(this);

                    if (lvmPropertyValue is IVerificationField)
                        VerificationFields.Add(lvmPropertyValue as IVerificationField);
                }
                catch (Exception ex)
                {
                    //Pour ne pas gêner l'utilisateur
                }
            }
        }

        /// <summary>
        /// Tests every field in list order, one after another, and keeps going after a failure so
        /// each field shows its own state. A field that throws counts as KO and its message is
        /// shown; the result is true only when every result is OK.
        /// </summary>
        public async Task<bool> ValidatePropertiesAsync()
        {
            List<bool> results = new List<bool>();

            foreach (IVerificationField field in VerificationFields)
            {
                try
                {
                    bool result = await field.GoTestYourselfAsync(true);
                    results.Add(result);
                }
                catch (Exception ex)
                {
                    //Pour ne pas gêner l'utilisateur
                    results.Add(KO);
                    MessageBoxService.Current.ShowMessageBoxInformation(ex.Message, true);
                }
            }

            return results.All(x => x == OK);
        }

        /// <summary>
        /// Runs the same build as the validate commands and returns the new entity without storing
        /// it.
        /// </summary>
        public async Task<T> GetEntityToSaveAsync()
        {
            await BaseSaveAsync();

            return toAddOrUpdate;
        }

        /// <summary>
        /// The default returns false with -99. The validate paths treat -99 as a save that did
        /// nothing and show no error; any other identifier with false shows the last error from
        /// ByPassErrorSaveService. Overrides return true with the stored identifier.
        /// </summary>
        public virtual async Task<Tuple<bool, long>> SaveAsync()
        {
            await Task.Delay(0);

            return new Tuple<bool, long>(false, -99);
        }

        /// <summary>
        /// Called without await after navigation or closing, so it runs alongside whatever follows
        /// and its exceptions do not reach the command. isAfterAdd is the negation of IsEditing.
        /// </summary>
        public virtual async Task ActionsToDoInBackgroundAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Awaited after chats and files are stored and before the form navigates back or closes.
        /// </summary>
        public virtual async Task ActionsToDoAndWaitAfterSaveAsync(long identifier, bool isAfterAdd)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// First Initialize step; the base body completes at once.
        /// </summary>
        public virtual async Task Initialize_0_LoadListsAsync()
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Runs after entity values are copied into the fields, so an override can read them to
        /// resolve foreign keys.
        /// </summary>
        public virtual async Task Initialize_1_FKAsync(T item)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// A null result from GetChatListAsync becomes an empty list. Each entry is wrapped in a
        /// ChatLoader marked IsFromMe when its author matches the connected user's Identifiant.
        /// </summary>
        public async Task Initialize_2_ChatsAsync(T item)
        {
            this.Chats.Value =
                (await GetChatListAsync(item) ?? new List<Vue_CHAT_List>()).OrderBy(x => x.Date_Saisie)
                .Select(x => new ChatLoader(x) { IsFromMe = x.Salarie_Saisie == ShellViewModel.Current.ConnectedUser?.Identifiant })
                ?.AsBindingList();
        }

        /// <summary>
        /// Default source of existing chats: an empty list, giving an empty chat panel.
        /// </summary>
        public virtual async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            return await Task.FromResult(new List<Vue_CHAT_List>());
        }

        /// <summary>
        /// Used two ways. During save it sets each chat's foreign key to the saved item.
        /// AjoutMessageModification also calls it with a null chat and 0 as a probe, where true
        /// means a modification comment is required, so overrides must accept a null chat. The
        /// default returns false, which turns both off.
        /// </summary>
        public virtual bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            return false;
        }

        /// <summary>
        /// Chats with Identifiant 0 are added, while updated and removed lists are filtered to
        /// stored chats. The helper's list of failed items is discarded, and any exception is
        /// logged, so the calling save still counts as successful.
        /// </summary>
        private async Task SaveChatsAsync(long identifierOfItem)
        {
            try
            {
                await SaveCollectionMappedNNWithIdentifier_Entity(
                   Chats.Value.Select(x => x.ChatItem).Where(x => x.Identifiant == 0), Chats_Updated.Select(x => x.ChatItem).Where(x => x.Identifiant != 0), Chats_Removed.Select(x => x.ChatItem).Where(x => x.Identifiant != 0), DataAccessService.Current.CHATDataStore,
                   setForeignKey: (x) => { SetForeignKeyChat(x, identifierOfItem); }
               );
            }
            catch (Exception ex)
            {
                Log.ForObject(this).Crash(ex).Send();
            }
        }

        /// <summary>
        /// A null result becomes an empty list; files are ordered by Date_Saisie.
        /// </summary>
        public async Task Initialize_2_File_LapsAsync(T item)
        {
            this.File_Laps.Value =
                (await GetFile_LapsListAsync(item) ?? new List<Vue_FILE_LAPS_List>()).OrderBy(x => x.Date_Saisie)
                ?.AsBindingList();
        }

        /// <summary>
        /// Default source of existing attached files: an empty list.
        /// </summary>
        public virtual async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            return await Task.FromResult(new List<Vue_FILE_LAPS_List>());
        }

        /// <summary>
        /// Sets each file's foreign key during save; the default does nothing, so an override is
        /// needed for files to be linked to the item.
        /// </summary>
        public virtual void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier) { }

        /// <summary>
        /// Elle n'est pas obsolète, mais normalement il ne faut jamais appeler ça en dehors de la save classique. Cas particulier pour les pièces comptables pointées
        /// </summary>
        /// <param name="identifierOfItem"></param>
        /// <returns></returns>
        [Obsolete("Elle n'est pas obsolète, mais normalement il ne faut jamais appeler ça en dehors de la save classique. Cas particulier pour les pièces comptables pointées", false)]
        protected async Task SaveFile_LapsAsync(long identifierOfItem)
        {
            // Same pattern as chats: new files with Identifiant 0 are added, and only stored files
            // are updated or deleted. Exceptions are logged and the failed-item lists are
            // discarded.
            try
            {
                await ((ObservableEditItemViewModel<T>)this).SaveCollectionMappedNNWithIdentifier_Entity(
                   File_Laps.Value.Where(x => x.Identifiant == 0), File_Laps_Updated.Where(x => x.Identifiant != 0), File_Laps_Removed.Where(x => x.Identifiant != 0), DataAccessService.Current.FILE_LAPSDataStore,
                   setForeignKey: (x) => { SetForeignKeyFile_Laps(x, identifierOfItem); }
               );
            }
            catch (Exception ex)
            {
                Log.ForObject(this).Crash(ex).Send();
            }
        }

        /// <summary>
        /// A null result becomes an empty list; rows are ordered by mail_date.
        /// </summary>
        public async Task Initialize_2_Suivi_LapsAsync(T item)
        {
            this.Suivi_Laps.Value =
                (await GetSuivi_LapsListAsync(item) ?? new List<Vue_SUIVI_LAPS_List>()).OrderBy(x => x.mail_date)
                ?.AsBindingList();
        }

        /// <summary>
        /// Default source of follow-up rows: an empty list.
        /// </summary>
        public virtual async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        { 
            return await Task.FromResult(new List<Vue_SUIVI_LAPS_List>());
        }
        
        /// <summary>
        /// Hook for loading many-to-many selections; runs after chats, files and follow-up rows are
        /// loaded.
        /// </summary>
        public virtual async Task Initialize_2_NNAsync(T item)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Hook for reactive subscriptions, run between the two specifics hooks.
        /// </summary>
        public virtual async Task Initialize_3_WhenAnyAsync(T item)
        {
            await Task.Delay(0);
        }

        public virtual async Task Initialize_4_FromEntitySpecifics_BeforeInitiateWhenAny(T item)
        {
            await Task.Delay(0);
        }

        public virtual async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await Task.Delay(0);
        }

        /// <summary>
        /// Pensez à donner une fonction récursive : va tester toutes les vfs du viewmodel qui a appelé la vm courante
        /// </summary>
        /// <returns></returns>
        public virtual async Task Initialize_5_VerificationRules(T item)
        {
            // Runs after all subscriptions and specifics, just before the fields are gathered for
            // validation.
            await Task.Delay(0);
        }

        /// <summary>
        /// Empty hook; nothing in this class calls it.
        /// </summary>
        public virtual async Task WindowActivated()
        {
            await Task.Delay(0);
        }

        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            // The base activation work runs first, then the bypass setup is redone each time the
            // window becomes active.
            await base.WhatToDoWhenWindowIsActivatedAsync();
            SetByPassService();
        }

        public virtual void SetByPassService()
        {
        }
        #endregion

        #region Commandes (AddCommand, AddChatCommand)

        /// <summary>
        /// Returns false to stop the save. It acts only in edit mode when the SetForeignKeyChat
        /// probe returns true. Automatic edition adds a message unless its text is "DISABLED"; a
        /// call from another module adds a fixed message; otherwise the user is prompted. In add
        /// mode it returns true without adding anything.
        /// </summary>
        private bool AjoutMessageModification()
        {
            if (IsEditing && SetForeignKeyChat(null, 0)) // Test vite fait pour voir si l'obligatoire est actif
            {
                if (Edition_Automatique)
                {
                    if (Edition_Automatique_Message != "DISABLED")
                    {
                        // A non-blank Edition_Automatique_Message is appended after " : ". The
                        // author name is first name, a space and last name, so a missing employee
                        // gives a single space.
                        Chats.Value.Add(new ChatLoader(new Vue_CHAT_List { Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant, Date_Saisie = DateTime.Now, Message = "Modification automatique sauvegardée" + (!string.IsNullOrWhiteSpace(Edition_Automatique_Message) ? " : " + Edition_Automatique_Message : string.Empty), MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom, Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo }));
                    }
                }
                else if (FromAnotherModule)
                {
                    Chats.Value.Add(new ChatLoader(new Vue_CHAT_List { Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant, Date_Saisie = DateTime.Now, Message = "Modification depuis un listing d\'un autre module", MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom, Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo }));
                }
                else
                {
                    // Accepted only when the prompt is confirmed and the comment has more than
                    // three characters: "abc" is refused with a message, while "abcd" is stored. A
                    // cancelled prompt returns false with no message.
                    var resultbox = MessageBoxService.Current.ShowMessageBoxAndWaitForEntry_Text("Merci de saisir un commentaire associé à votre modification :", true);
                    if (resultbox?.Item1 == true)
                        if (!string.IsNullOrWhiteSpace(resultbox?.Item2) && resultbox?.Item2?.Length > 3)
                            Chats.Value.Add(new ChatLoader(new Vue_CHAT_List { Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant, Date_Saisie = DateTime.Now, Message = "Modification sauvegardée : " + resultbox?.Item2, MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom, Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo }));
                        else
                        { 
                            MessageBoxService.Current.ShowMessageBoxInformation("Le commentaire de modification est obligatoire, merci de le saisir", true);
                            return false;
                        }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates, saves and then either goes back to the previous form or shows the success
        /// message.
        /// </summary>
        public ReactiveCommand<object, System.Reactive.Unit> ValidateAndComeBackCommand { get; private set; }

        /// <summary>
        /// async void command handler, so nothing awaits it. A read-only form runs the cancel
        /// command instead of saving.
        /// </summary>
        private async void ValidateAndComeBackCommandAsync(object sender)
        {
            if (NeedToBeReadOnly)
            {
                await CancelCommand.Execute();
                return;
            }

            // isLocked becomes true only when this call takes the guard, so a call that returns
            // early because another save is running does not release that save's guard.
            bool isLocked = false;
            try
            {
                if (!CanExecuteValidateOrCancel)
                    return;
                isLocked = true;
                CanExecuteValidateOrCancel = false;
                // Validation runs before the modification prompt, so the user is asked for a
                // comment only when every field is valid.
                if (!await ValidatePropertiesAsync())
                    return;

                if (!AjoutMessageModification())
                    return;

                IsLoading = true;
                LoadingText = "Sauvegarde en cours";
                // The entity is built before SaveAsync, which can then use toAddOrUpdate.
                await BaseSaveAsync();
                Tuple<bool, long> resultSave = await SaveAsync();
                if (resultSave.Item1)
                {
                    // Chats and files are stored only after the main save succeeds, because their
                    // foreign keys need the returned identifier.
                    await SaveChatsAsync(resultSave.Item2);
                    await SaveFile_LapsAsync(resultSave.Item2);
                    // The outcome is recorded on the shell view model: true for an insertion,
                    // false for an update, with the identifier. CancelAsync resets both to null.
                    ShellViewModel.Current.isInsertionDone = !IsEditing;
                    ShellViewModel.Current.identifierinsertedorupdated = resultSave.Item2;
                    
                    if (GetMyOwnFormToComeBackOnForm != null)
                    {
                        // The awaited hook finishes before the previous form is fetched and this
                        // window closes.
                        await ActionsToDoAndWaitAfterSaveAsync(resultSave.Item2, !this.IsEditing);

                        var previousVM = await GetMyOwnFormToComeBackOnForm(resultSave.Item2);
                        if (previousVM != null)
                            await previousVM.AutoNavigateAndCloseMyWindowAsync(this, true);
                        else
                            await ShellViewModel.Current.ShowSuccessInformation();
                    }
                    else
                    {
                        await ShellViewModel.Current.ShowSuccessInformation();
                    }

                    // Runs without await, after navigation, with the saved identifier.
                    ActionsToDoInBackgroundAfterSaveAsync(resultSave.Item2, !this.IsEditing);
                }
                else
                {
                    // -99 is the untouched default of SaveAsync; other failures show the
                    // translated error followed by the last error code and text.
                    if (resultSave.Item2 != -99)
                    {
                        var lastCode = ByPassErrorSaveService.Current.GetLastErrorMessage();
                        MessageBoxService.Current.ShowMessageBoxInformation( Translation.GetTranslation(ResourceKeys.Udate_File_Important_Modification_Access_Error) + " Code : " + lastCode.Item1.ToString() + System.Environment.NewLine + System.Environment.NewLine + lastCode.Item2, true);
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Any exception in the try block ends the command without a message; this block
                // still releases the guard and hides the loading text.
                if (isLocked)
                {
                    CanExecuteValidateOrCancel = true;
                    IsLoading = false;
                    LoadingText = String.Empty;
                }
            }
        }

        private void InitializeValidateAndComeBackCommand()
        {
            ValidateAndComeBackCommand = Command.Create<object>(ValidateAndComeBackCommandAsync, this);
        }

        public ReactiveCommand<object, System.Reactive.Unit> ValidateCommand { get; private set; }

        /// <summary>
        /// Same save, but no success message when there is no window to close; the window, if any,
        /// still closes.
        /// </summary>
        public async Task<bool> ValidateAsFuncAndDontGoBackAsync()
        {
            return await ValidateAsFuncAsync(false);  
        }

        /// <summary>
        /// Returns true when the form is read-only, after running cancel, or when the save
        /// succeeds; false when the guard is taken, validation fails, the comment is refused, the
        /// save fails or an exception is thrown.
        /// </summary>
        public async Task<bool> ValidateAsFuncAsync(bool goBack = true)
        {
            if (NeedToBeReadOnly)
            {
                await CancelCommand.Execute();
                return true;
            }

            bool isLocked = false;
            try
            {
                if (!CanExecuteValidateOrCancel)
                    return false;
                isLocked = true;
                CanExecuteValidateOrCancel = false;
                if (!await ValidatePropertiesAsync())
                    return false;

                if (!AjoutMessageModification())
                    return false;

                Tuple<bool, long> resultSave;

                IsLoading = true;
                LoadingText = "Sauvegarde en cours";
                await BaseSaveAsync();
                resultSave = await SaveAsync();
                if (resultSave.Item1)
                {
                    await SaveChatsAsync(resultSave.Item2);
                    await SaveFile_LapsAsync(resultSave.Item2);
                    ShellViewModel.Current.isInsertionDone = !IsEditing;
                    ShellViewModel.Current.identifierinsertedorupdated = resultSave.Item2;

                    await ActionsToDoAndWaitAfterSaveAsync(resultSave.Item2, !this.IsEditing);

                    // The success message appears only when goBack is set and no close delegate
                    // exists; with a delegate, closing replaces it.
                    if (goBack && CloseMyAssociatedWindow == null)
                    {
                        await ShellViewModel.Current.ShowSuccessInformation();
                    }

                    if (CloseMyAssociatedWindow != null)
                    {
                        // The refresh is queued on the UI dispatcher before the close, receiving
                        // the insertion flag and the identifier.
                        if (ExecuteNeedRefresh != null)
                        {
                            DispatcherService.Current.RunOnUI(() => ExecuteNeedRefresh(!this.IsEditing, resultSave.Item2));
                        }

                        DispatcherService.Current.RunOnUI(() => CloseMyAssociatedWindow());
                    }


                    // Runs without await before returning true.
                    ActionsToDoInBackgroundAfterSaveAsync(resultSave.Item2, !this.IsEditing);
                    return true;
                }
                else
                {
                    if (resultSave.Item2 != -99)
                    {
                        var lastCode = ByPassErrorSaveService.Current.GetLastErrorMessage();
                        MessageBoxService.Current.ShowMessageBoxInformation(Translation.GetTranslation(ResourceKeys.Udate_File_Important_Modification_Access_Error) + " Code : " + lastCode.Item1.ToString() + System.Environment.NewLine + System.Environment.NewLine + lastCode.Item2, true);
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (isLocked)
                {
                    CanExecuteValidateOrCancel = true;
                    IsLoading = false;
                    LoadingText = String.Empty;
                }
            }
            return false;
        }

        /// <summary>
        /// Command wrapper that discards the result of the full validate path, so it shows success
        /// or closes like a normal validate.
        /// </summary>
        private async void ValidateAsync(object sender)
        {
            await ValidateAsFuncAsync();
        }

        #region Commande Validate
        private void InitializeValidateCommand()
        {
            ValidateCommand = Command.Create<object>(ValidateAsync, this);
        }
        #endregion
        #region Commande Cancel
        /// <summary>
        /// Clears the recorded outcome on the shell view model. With pending changes the user must
        /// confirm; without changes the window closes without asking. Nothing closes when no close
        /// delegate is set, and the finally block always leaves the guard set to true.
        /// </summary>
        private async void CancelAsync(object sender)
        {
            try
            {
                if (CanExecuteValidateOrCancel)
                {
                    CanExecuteValidateOrCancel = false;
                    ShellViewModel.Current.isInsertionDone = null;
                    ShellViewModel.Current.identifierinsertedorupdated = null;

                    bool DemanderConfirmation = true;
                    if (this.HasChanges)
                        DemanderConfirmation = MessageBoxService.Current.ShowMessageBoxAndWaitReponse(Translation.GetTranslation(ResourceKeys.SavedMessage_Confirmation), true);

                    if (DemanderConfirmation && CloseMyAssociatedWindow != null)
                    {
                        DispatcherService.Current.RunOnUI(() => CloseMyAssociatedWindow());
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                CanExecuteValidateOrCancel = true;
            }
        }
        private void InitializeCancelCommand()
        {
            CancelCommand = Command.Create<object>(CancelAsync, this);
        }
        #endregion
        #region Commande AddChat
        public ReactiveCommand<object, System.Reactive.Unit> AddChatCommand { get; private set; }

        /// <summary>
        /// Blank or whitespace input is ignored. Otherwise the message is appended with the current
        /// user and time and an Identifiant of 0, so it is stored as an addition at the next
        /// successful save, and the input box is cleared.
        /// </summary>
        private async void AddChatAsync(object sender)
        {
            await Task.Delay(0);

            if (!string.IsNullOrWhiteSpace(Chat_Message))
            {
                Chats.Value.Add(new ChatLoader(new Vue_CHAT_List { Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant, Date_Saisie = DateTime.Now, Message = Chat_Message, MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom, Fichier_Photo_Id = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Fichier_Photo }));
                Chat_Message = string.Empty;
            }
        }
        private void InitializeAddChatCommand()
        {
            AddChatCommand = Command.Create<object>(AddChatAsync, this);
        }
        #endregion

        #region Commande AddFile_LapsCommand
        public ReactiveCommand<object, System.Reactive.Unit> AddFile_LapsCommand { get; private set; }

        /// <summary>
        /// The file dialog returns a path and a stream; a null result adds nothing. The file is
        /// only added to the list here and is stored when the form is saved.
        /// </summary>
        private async void AddFile_LapsAsync(object sender)
        {
            await Task.Delay(0);
            Tuple <string, System.IO.Stream> stream = Window_Displayer_Service.Current.Get<Tuple<string, System.IO.Stream>>(Window_Displayer_Service_Keys.OpenDialogFile);
            if (stream != null)
            {
                await SaveOneFileAsync(stream); 
            }
        }

        /// <summary>
        /// async void override that adds each dropped path. A file that fails to open or read is
        /// skipped and the others are still added; none is stored until the form is saved.
        /// </summary>
        public async override void SaveFiles_LapsAsync(string[] files)
        {
            foreach (var file in files)
            {
                try
                {
                    await SaveOneFileAsync(new Tuple<string, System.IO.Stream>(file, System.IO.File.OpenRead(file)));
                }
                catch (Exception ex)
                {
                     
                }
            }
        }

        /// <summary>
        /// Saves the one file asynchronous.
        /// </summary>
        /// <param name="stream">The stream.</param>
        /// <returns></returns>
        protected async Task SaveOneFileAsync(Tuple<string, System.IO.Stream> stream)
        {
            // Reads the whole stream into a buffer sized by its Length. The name is the text after
            // the last backslash and the extension the text after the last dot:
            // "C:\docs\report.v2.pdf" gives "report.v2.pdf" and "pdf". A name with no dot uses the
            // whole name as extension. The file is added last, so an exception leaves the list
            // unchanged.
            Vue_FILE_LAPS_List newFIle = new Vue_FILE_LAPS_List();
            try
            {
                newFIle.Contenu = new byte[stream.Item2.Length];
                await stream.Item2.ReadAsync(newFIle.Contenu, 0, newFIle.Contenu.Length);
                newFIle.Nom_Fichier = stream.Item1.Split('\\').Last();
                string extension = newFIle.Nom_Fichier.Split('.').Last();
                newFIle.MIME_TYPE = MimeTypes.GetMimeType(extension);
                newFIle.Date_Saisie = DateTime.Now;
                newFIle.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                newFIle.MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom;
                File_Laps.Value.Add(newFIle);
            }
            catch (Exception ex)
            {

            }
        }

        private void InitializeAddFile_LapsCommand()
        {
            AddFile_LapsCommand = Command.Create<object>(AddFile_LapsAsync, this);
        }
        #endregion

        #region Commande UpdateFile_LapsCommand
        public ReactiveCommand<object, System.Reactive.Unit> UpdateFile_LapsCommand { get; private set; }

        /// <summary>
        /// Replaces content, name, MIME type and entry stamps of the selected file in place. A null
        /// dialog result throws on first use and the catch leaves the file as it was. With no
        /// selection nothing changes.
        /// </summary>
        private async void UpdateFile_LapsAsync(object sender)
        {
            await Task.Delay(0);
            Tuple<string, System.IO.Stream> stream = Window_Displayer_Service.Current.Get<Tuple<string, System.IO.Stream>>(Window_Displayer_Service_Keys.OpenDialogFile);
            if (File_Laps_Selected != null)
            {
                try
                {

                    File_Laps_Selected.Contenu = new byte[stream.Item2.Length];
                    await stream.Item2.ReadAsync(File_Laps_Selected.Contenu, 0, File_Laps_Selected.Contenu.Length);
                    File_Laps_Selected.Nom_Fichier = stream.Item1.Split('\\').Last();
                    string extension = File_Laps_Selected.Nom_Fichier.Split('.').Last();
                    File_Laps_Selected.MIME_TYPE = MimeTypes.GetMimeType(extension);
                    File_Laps_Selected.Date_Saisie = DateTime.Now;
                    File_Laps_Selected.Salarie_Saisie = ShellViewModel.Current.ConnectedUser?.Identifiant;
                    File_Laps_Selected.MappedInformation_Salarie_Saisie = ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Prenom + " " + ShellViewModel.Current.HomePageViewModel?.Value?.HomeUserViewModel?.Salarie?.Nom;
                    // Only files with a non-zero Identifiant are updated on save; an unsaved file
                    // stays new and is added instead. Updating the same file twice lists it twice
                    // and updates it twice.
                    File_Laps_Updated.Add(File_Laps_Selected);
                    var newFile = File_Laps_Selected;
                    // Removing and adding back the same object moves it to the end of the list so
                    // the bound view shows the new values.
                    File_Laps.Value.TryToRemove(File_Laps_Selected);
                    File_Laps.Value.TryToAdd(newFile);
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void InitializeUpdateFile_LapsCommand()
        {
            UpdateFile_LapsCommand = Command.Create<object>(UpdateFile_LapsAsync, this);
        }
        #endregion

        #region Commande RemoveFile_LapsCommand
        public ReactiveCommand<object, System.Reactive.Unit> RemoveFile_LapsCommand { get; private set; }

        /// <summary>
        /// The file is recorded for deletion and taken off the list. Deletion on save skips
        /// Identifiant 0, so removing a file that was never stored only drops it.
        /// </summary>
        private async void RemoveFile_LapsAsync(object sender)
        {
            await Task.Delay(0);
            if (File_Laps_Selected != null)
            {
                File_Laps_Removed.Add(File_Laps_Selected);
                File_Laps.Value.TryToRemove(File_Laps_Selected);
            }
        }

        private void InitializeRemoveFile_LapsCommand()
        {
            RemoveFile_LapsCommand = Command.Create<object>(RemoveFile_LapsAsync, this);
        }
        #endregion
        #region Commande OpenFile_LapsCommand
        /// <summary>
        /// Uses the content held in memory, or fetches it from the store by Identifiant. It is
        /// written to a temporary file with a 25-character random name and the original extension,
        /// opened through the shell on the UI dispatcher, and deleted when the opened process
        /// exits, if a process object was obtained.
        /// </summary>
        public override async void OpenFile_LapsAsync(object sender)
        {
            IsLoading = true;
            if (File_Laps_Selected != null)
            {
                var FoundFile = File_Laps_Selected.Contenu ?? await DataAccessService.Current.FILE_LAPSDataStore.GetContentAsync(File_Laps_Selected.Identifiant);
                if (FoundFile != null)
                {

                    var extension = File_Laps_Selected.Nom_Fichier.Split('.').Last();
                    string localpath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Helpers.FilenameGenerator.GenerateRandomName(25) + "." + extension);
                    System.IO.File.WriteAllBytes(localpath, FoundFile);
                    System.Diagnostics.Process p = null;
                    DispatcherService.Current.RunOnUI(() =>
                    {
                        try
                        {
                        p = System.Diagnostics.Process.Start(localpath);
                        }
                        catch (Exception ex)
                        {
                        }
                });
                    if (p != null)
                        p.Exited += (s, e) =>
                        {
                            try
                            {
                                System.IO.File.Delete(localpath);
                            }
                            catch (Exception ex)
                            {
                            }
                        };
                }
            }
            IsLoading = false;
        }
        private void InitializeOpenFile_LapsCommand()
        {
            OpenFile_LapsCommand = Command.Create<object>(OpenFile_LapsAsync, this);
        }
        #endregion

        #region Commande OpenSuivi_LapsCommand
        /// <summary>
        /// Passes the selected follow-up row to the window service under its key; nothing happens
        /// without a selection.
        /// </summary>
        public override async void OpenSuivi_LapsAsync(object sender)
        {
            if (Suivi_Laps_Selected != null)
            {
                await Task.Delay(0);
                Window_Displayer_Service.Current.GetWithoutReturn(Window_Displayer_Service_Keys.ViewTaxForm_GoTaxCalculation, Suivi_Laps_Selected);
            }
        }
        private void InitializeOpenSuivi_LapsCommand()
        {
            OpenSuivi_LapsCommand = Command.Create<object>(OpenSuivi_LapsAsync, this);
        }
        #endregion
        #endregion

        /// <summary>
        /// Base commands are created first, then each command of this class; CancelCommand must
        /// exist before either validate path can run it for a read-only form.
        /// </summary>
        protected override void InitializeCommands()
        {
            base.InitializeCommands();
            InitializeValidateCommand();
            InitializeCancelCommand();
            InitializeValidateAndComeBackCommand();
            InitializeAddChatCommand();
            InitializeAddFile_LapsCommand();
            InitializeUpdateFile_LapsCommand();
            InitializeRemoveFile_LapsCommand();
            InitializeOpenFile_LapsCommand();
            InitializeOpenSuivi_LapsCommand();
        }

        #region Set ChangesAction
        /// <summary>
        /// Every public VerificationField property gets the same action, which sets HasChanges and
        /// starts the form's work common to every control value change.
        /// </summary>
        private void Initialize_7_SetChangesActionInVerificationFields(ObservableEditItemViewModel<T> observableEditItemVM)
        {
            // With a null view model no field gets a change action.
            if (observableEditItemVM == null)
                return;

            observableEditItemVM.GetType().GetProperties().ToList().ForEach(x =>
            {
                if (x.GetValue(observableEditItemVM) is IVerificationField verificationField)
                    verificationField.ResetChangesAction(() => { this.HasChanges = true; _ = OnControlValueChangedAsync(); });
            });
        }
        #endregion

        #region SetPropertiesInEntity, SetPropertyIntoVerificationField, SetPropertyFromVerificationField

        /// <summary>
        /// For each entity property whose name matches a view model property, the entity value goes
        /// into that property's field. A matching property that is not a field makes the cast give
        /// null, throws, and is skipped, as is any value the field rejects.
        /// </summary>
        protected static void SetPropertiesInVerificationFields<TEntity>(ObservableEditItemViewModel<T> observableEditItemVM, TEntity entity)
        {
            if (observableEditItemVM == null || entity == null)
                return;

            var listPropertiesOfEditItemVM = observableEditItemVM.GetType().GetProperties().ToList();

            entity.GetType().GetProperties().ToList().ForEach(x =>
            {
                if (listPropertiesOfEditItemVM.Any(y => y.Name == x.Name))
                {

                    try
                    {
                        SetPropertyIntoVerificationField(listPropertiesOfEditItemVM.First(y => y.Name == x.Name).GetValue(observableEditItemVM), x, entity);

                        // Salarie_Saisie holds a user identifier in the entity but a user view in
                        // the form. For an identifier of 12 the user view 12 is fetched and set; a
                        // null identifier looks up 0. A failed lookup is ignored.
                        if (x.Name == "Salarie_Saisie")
                        {
                            try
                            {
                                var verificationfield = listPropertiesOfEditItemVM.First(y => y.Name == x.Name).GetValue(observableEditItemVM) as IVerificationField;
                                var identifiantUtilisateur = x.GetValue(entity) as long?;
                                Vue_Utilisateur_List user = Task.Run(async () => await DataAccessService.Current.UtilisateurDataStore.GetViewItemAsync(identifiantUtilisateur ?? 0, false)).Result;
                                verificationfield.TryToSetValue(user);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        
                    }
                }
            });
        }


        /// <summary>
        /// Writes the connected user's identifier and the current time through temporary fields. An
        /// entity lacking either property makes First throw, and that stamp is skipped.
        /// </summary>
        protected static void SetPropertiesSaisieInEntity<TEntity>(ObservableEditItemViewModel<T> observableEditItemVM, TEntity entity)
        {
            if (observableEditItemVM == null || entity == null)
                return;

            var listPropertiesOfEntity = entity.GetType().GetProperties().ToList();


            try
            {
                SetPropertyFromVerificationField(new VerificationField<long?>(ShellViewModel.Current?.ConnectedUser?.Identifiant), listPropertiesOfEntity.First(y => y.Name == "Salarie_Saisie"), entity);
            }
            catch (Exception ex)
            {
            }
            try
            {
                SetPropertyFromVerificationField(new VerificationField<DateTime?>(DateTime.Now), listPropertiesOfEntity.First(y => y.Name == "Date_Saisie"), entity);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reverse of the load copy: each same-named field value is written into the entity. A
        /// same-named property that is not a field yields null, which is written to the entity.
        /// </summary>
        protected static void SetPropertiesInEntity<TEntity>(ObservableEditItemViewModel<T> observableEditItemVM, TEntity entity)
        {
            if (observableEditItemVM == null || entity == null)
                return;

            var listPropertiesOfEditItemVM = observableEditItemVM.GetType().GetProperties().ToList();

            entity.GetType().GetProperties().ToList().ForEach(x =>
            {
                if (listPropertiesOfEditItemVM.Any(y => y.Name == x.Name))
                {

                    try
                    {
                        SetPropertyFromVerificationField(listPropertiesOfEditItemVM.First(y => y.Name == x.Name).GetValue(observableEditItemVM), x, entity);

                    }
                    catch (Exception ex)
                    {
                        // Fallback for a field that holds an object where the entity expects a
                        // long or long? key. The object's Identifiant is written instead. For
                        // example, a Salarie_Saisie field holding a Vue_Utilisateur_List gives the
                        // entity that user's Identifiant. It relies on the wording of the
                        // conversion error text (French or English runtime), so other wordings
                        // skip the fallback and leave the property unset.
                        if(ex.Message.Contains("en type 'System.Int64'") || ex.Message.Contains("en type 'System.Nullable`1[System.Int64]") || ex.Message.Contains("to type 'System.Int64'") || ex.Message.Contains("to type 'System.Nullable`1[System.Int64]"))
                        {
                            try
                            {
                                var typecoherent = (listPropertiesOfEditItemVM.First(y => y.Name == x.Name).GetValue(observableEditItemVM) as IVerificationField).GetValue();

                                var props = typecoherent.GetType().GetProperties().Where(z => z.Name == "Identifiant").ToList();
                                if (props.Any())
                                {
                                    object proprietydynamique = props.First().GetValue(typecoherent);
                                    if (proprietydynamique is IVerificationField)
                                    {
                                        SetPropertyFromVerificationField(proprietydynamique, x, entity);
                                    }
                                    // A boxed long? that has a value unboxes as long, so it is
                                    // wrapped in a temporary field and written; a null Identifiant
                                    // matches neither branch and leaves the entity property unset.
                                    if (proprietydynamique is long)
                                    {
                                        var verificationfieldtmp = new VerificationField<long>((long)proprietydynamique);
                                        SetPropertyFromVerificationField(verificationfieldtmp, x, entity);
                                    }
                                }
                                

                            }
                            catch (Exception excep)
                            {
                               
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Rethrows so the caller's catch decides whether the property is skipped or handled by the
        /// fallback.
        /// </summary>
        private static void SetPropertyIntoVerificationField(object verificationField, PropertyInfo property, object itemToGetProperty)
        {
            try
            {
                if (verificationField != null)
                    (verificationField as IVerificationField).TryToSetValue(property.GetValue(itemToGetProperty));
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Rethrows for the same reason; a type mismatch reaches the conversion fallback in
        /// SetPropertiesInEntity.
        /// </summary>
        private static void SetPropertyFromVerificationField(object verificationField, PropertyInfo property, object itemToSetProperty)
        {
            try
            {
                property.SetValue(itemToSetProperty, (verificationField as IVerificationField)?.GetValue());
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion

        #region GetIdentifiant, SetIdentifiant
        /// <summary>
        /// Reads a public property named Identifiant by reflection. It returns null when the item
        /// is null, has no such property, or the value is not a long, such as a string identifier.
        /// </summary>
        protected static long? GetIdentifiant<TItemViewModel>(TItemViewModel itemToGetProperty)
        {
            long? result = null;
            if (itemToGetProperty != null)
                result = itemToGetProperty.GetType().GetProperties().ToList().Where(x => x.Name == "Identifiant")?.FirstOrDefault()?.GetValue(itemToGetProperty) as long?;

            return result;
        }

        /// <summary>
        /// Returns true when the item is null or has no Identifiant property, since nothing is
        /// attempted; false only when writing the value throws, such as for a non-long property.
        /// </summary>
        protected static bool SetIdentifiant<TItemViewModel>(TItemViewModel itemToGetProperty, long value)
        {
            if (itemToGetProperty != null)
            {
                var listpropertiesitem = itemToGetProperty.GetType().GetProperties().ToList();
                try
                {
                    listpropertiesitem.Where(x => x.Name == "Identifiant")?.FirstOrDefault()?.SetValue(itemToGetProperty, value);
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region Save MappedNN avec/sans Identifier
        /// <summary>
        /// Sends updates, then deletions, then additions to the store, one call per item.
        /// setForeignKey changes the caller's objects before they are sent. The tuple holds the
        /// items whose store call failed, in added, updated, removed order; callbacks run only for
        /// successes and their exceptions are ignored.
        /// </summary>
        protected async Task<Tuple<List<TItemViewList>, List<TItemViewList>, List<TItemViewList>>> SaveCollectionMappedNNWithIdentifier_Entity<TItem, TItemViewList>(
            IEnumerable<TItemViewList> listAdded, IEnumerable<TItemViewList> listUpdated, IEnumerable<TItemViewList> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey,
            Func<TItem, TItemViewList, long, Task> whatToDoWithAddedItem = null, Func<TItem, TItemViewList, long, Task> whatToDoWithUpdatedItem = null, Func<TItemViewList, Task> whatToDoWithRemovedItem = null,
            bool forceToNewEntity = false) where TItemViewList : class, TItem, new()

        {
            List<TItemViewList> resultOKAdded = new List<TItemViewList>();
            List<TItemViewList> resultOKUpdated = new List<TItemViewList>();
            List<TItemViewList> resultOKRemoved = new List<TItemViewList>();

            foreach (TItemViewList item in listUpdated)
            {
                TItemViewList associatedEntity = item;
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item : associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                Tuple<bool, long> result = await dataStore.UpdateEntityAsync(associatedEntityWithforeignkeyset);
                if (!result.Item1)
                {
                    resultOKUpdated.Add(associatedEntity);
                    continue;
                }

                if (whatToDoWithUpdatedItem != null)
                {
                    try
                    {
                        await whatToDoWithUpdatedItem(associatedEntityWithforeignkeyset, associatedEntity, result.Item2);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            foreach (TItemViewList item in listRemoved)
            {
                // An item without a readable Identifiant is deleted with identifier 0.
                bool resultDelete = await dataStore.DeleteEntityAsync(GetIdentifiant(item) ?? 0);
                if (!resultDelete)
                {
                    resultOKRemoved.Add(item);
                    continue;
                }

                if (whatToDoWithRemovedItem != null)
                {
                    try
                    {
                        await whatToDoWithRemovedItem(item);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            foreach (TItemViewList item in listAdded)
            {
                TItemViewList associatedEntity = item;
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item : associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                Tuple<bool, long> result = await dataStore.AddEntityAsync(associatedEntityWithforeignkeyset);
                if (!result.Item1)
                {
                    resultOKAdded.Add(item);
                    continue;
                }
                // The new identifier is written onto the caller's object. For files, this gives
                // the list entry a non-zero Identifiant, so a later save updates it instead of
                // adding it again.
                SetIdentifiant(associatedEntityWithforeignkeyset, result.Item2);
                if (whatToDoWithAddedItem != null)
                {
                    try
                    {
                        await whatToDoWithAddedItem(associatedEntityWithforeignkeyset, item, result.Item2);

                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return Tuple.Create(resultOKAdded, resultOKUpdated, resultOKRemoved);
        }

        /// <summary>
        /// Public entry for item view models; it forwards every argument to the one-by-one variant.
        /// </summary>
        protected async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> listAdded, IEnumerable<TItemViewModel> listUpdated, IEnumerable<TItemViewModel> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey,
            Func<TItem, TItemViewModel, long, Task> whatToDoWithAddedItem = null, Func<TItem, TItemViewModel, long, Task> whatToDoWithUpdatedItem = null, Func<TItemViewModel, Task> whatToDoWithRemovedItem = null,
            bool forceToNewEntity = false) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            return await SaveCollectionMappedNNWithIdentifier_ItemViewModel_OneByOne(listAdded, listUpdated, listRemoved,
           dataStore, setForeignKey,
           whatToDoWithAddedItem, whatToDoWithUpdatedItem, whatToDoWithRemovedItem,
           forceToNewEntity);
        }

        /// <summary>
        /// Bulk variant: all updates go in one UpdateEntitiesAsync call and all additions in one
        /// AddEntitiesAsync call, while deletions still go one by one. A failed bulk call marks
        /// every item of that list as failed. Callbacks pair items with returned identifiers by
        /// position.
        /// </summary>
        private async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel_Bulklist<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> listAdded, IEnumerable<TItemViewModel> listUpdated, IEnumerable<TItemViewModel> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey,
            Func<TItem, TItemViewModel, long, Task> whatToDoWithAddedItem = null, Func<TItem, TItemViewModel, long, Task> whatToDoWithUpdatedItem = null, Func<TItemViewModel, Task> whatToDoWithRemovedItem = null,
            bool forceToNewEntity = false) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            List<TItemViewModel> resultOKAdded = new List<TItemViewModel>();
            List<TItemViewModel> resultOKUpdated = new List<TItemViewModel>();
            List<TItemViewModel> resultOKRemoved = new List<TItemViewModel>();

            var listitemupdated = (await listUpdated.SelectAsync<TItemViewModel, TItem>(async item =>
            {
                // The item's current entity is used, or a new one built from the item when it has
                // none; forceToNewEntity always builds a new one.
                var associatedEntity = item.GetAssociatedItem();
                if (associatedEntity == null)
                    associatedEntity = item.ToNewEntity();
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item.ToNewEntity() : (TItemViewList)associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                return associatedEntityWithforeignkeyset;
            })).ToList();

            Tuple<bool, IEnumerable<long>> result = await dataStore.UpdateEntitiesAsync(listitemupdated);
            if (!result.Item1)
            {
                resultOKUpdated.AddRange(listUpdated);
            }
            else
            {
                if (whatToDoWithUpdatedItem != null)
                {

                    foreach (var index in Enumerable.Range(0, listUpdated.Count()))
                    {
                        try
                        {
                            await whatToDoWithUpdatedItem(listitemupdated.ElementAt(index), listUpdated.ElementAt(index), result.Item2.ElementAt(index));
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }


            foreach (TItemViewModel item in listRemoved)
            {
                bool resultDelete = await dataStore.DeleteEntityAsync(GetIdentifiant(item) ?? 0);
                if (!resultDelete)
                {
                    resultOKRemoved.Add(item);
                    continue;
                }

                if (whatToDoWithRemovedItem != null)
                {
                    try
                    {
                        await whatToDoWithRemovedItem(item);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            var listitemadded = (await listAdded.SelectAsync<TItemViewModel, TItem>(async item =>
            {
                var associatedEntity = item.GetAssociatedItem();
                if (associatedEntity == null)
                    associatedEntity = item.ToNewEntity();
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item.ToNewEntity() : (TItemViewList)associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                return associatedEntityWithforeignkeyset;
            })).ToList();

            Tuple<bool, IEnumerable<long>> resultAdded = await dataStore.AddEntitiesAsync(listitemadded);
            if (!resultAdded.Item1)
            {
                resultOKAdded.AddRange(listAdded);
            }
            else
            {
                if (whatToDoWithAddedItem != null)
                {

                    foreach (var index in Enumerable.Range(0, listitemadded.Count()))
                    {
                        try
                        {
                            await whatToDoWithAddedItem(listitemadded.ElementAt(index), listAdded.ElementAt(index), resultAdded.Item2.ElementAt(index));
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
            }
            return Tuple.Create(resultOKAdded, resultOKUpdated, resultOKRemoved);
        }

        /// <summary>
        /// One store call per item, in update, delete, add order, returning the items whose call
        /// failed.
        /// </summary>
        private async Task<Tuple<List<TItemViewModel>, List<TItemViewModel>, List<TItemViewModel>>> SaveCollectionMappedNNWithIdentifier_ItemViewModel_OneByOne<TItemViewModel, TItem, TItemViewList>(
            IEnumerable<TItemViewModel> listAdded, IEnumerable<TItemViewModel> listUpdated, IEnumerable<TItemViewModel> listRemoved,
            IDataStore<TItem, TItemViewList> dataStore, Action<TItem> setForeignKey,
            Func<TItem, TItemViewModel, long, Task> whatToDoWithAddedItem = null, Func<TItem, TItemViewModel, long, Task> whatToDoWithUpdatedItem = null, Func<TItemViewModel, Task> whatToDoWithRemovedItem = null,
            bool forceToNewEntity = false) where TItemViewModel : ObservableItemViewModel<TItemViewList, TItem> where TItem : class, new() where TItemViewList : class, TItem, new()
        {
            List<TItemViewModel> resultOKAdded = new List<TItemViewModel>();
            List<TItemViewModel> resultOKUpdated = new List<TItemViewModel>();
            List<TItemViewModel> resultOKRemoved = new List<TItemViewModel>();

            foreach (TItemViewModel item in listUpdated)
            {
                var associatedEntity = item.GetAssociatedItem();
                if (associatedEntity == null)
                    associatedEntity = item.ToNewEntity();
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item.ToNewEntity() : (TItemViewList)associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                // Both sides are copied into fresh TItem objects and compared property by
                // property, so only TItem-level values count; when they are equal the update call
                // is skipped.
                bool tmp = ManipulationProperties.AreEqualsByScanningProperties(ManipulationProperties.SetProperties<TItem, TItemViewList>(new TItem(), associatedEntityWithforeignkeyset), ManipulationProperties.SetProperties<TItem, TItemViewList>(new TItem(), item.GetAssociatedItem()));
                // A skipped update counts as a success carrying the entity's current Identifiant,
                // or 0 when it has none, so the update callback still runs.
                Tuple<bool, long> result = new Tuple<bool, long>(true, ManipulationProperties.GetIdentifiantProperty(associatedEntityWithforeignkeyset) ?? 0);
                if (!tmp)
                    result = await dataStore.UpdateEntityAsync(associatedEntityWithforeignkeyset);

                if (!result.Item1)
                {
                    resultOKUpdated.Add(item);
                    continue;
                }

                if (whatToDoWithUpdatedItem != null)
                {
                    try
                    {
                        await whatToDoWithUpdatedItem(associatedEntityWithforeignkeyset, item, result.Item2);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }


            foreach (TItemViewModel item in listRemoved)
            {
                bool resultDelete = await dataStore.DeleteEntityAsync(GetIdentifiant(item) ?? 0);
                if (!resultDelete)
                {
                    resultOKRemoved.Add(item);
                    continue;
                }

                if (whatToDoWithRemovedItem != null)
                {
                    try
                    {
                        await whatToDoWithRemovedItem(item);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            foreach (TItemViewModel item in listAdded)
            {
                var associatedEntity = item.GetAssociatedItem();
                if (associatedEntity == null)
                    associatedEntity = item.ToNewEntity();
                TItemViewList associatedEntityWithforeignkeyset = forceToNewEntity ? item.ToNewEntity() : (TItemViewList)associatedEntity;
                setForeignKey(associatedEntityWithforeignkeyset);
                // Additions are sent after updates and deletions, and each stored identifier is
                // written back onto the entity before the callback.
                Tuple<bool, long> result = await dataStore.AddEntityAsync(associatedEntityWithforeignkeyset);
                if (!result.Item1)
                {
                    resultOKAdded.Add(item);
                    continue;
                }
                SetIdentifiant(associatedEntityWithforeignkeyset, result.Item2);
                if (whatToDoWithAddedItem != null)
                {
                    try
                    {
                        await whatToDoWithAddedItem(associatedEntityWithforeignkeyset, item, result.Item2);

                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return Tuple.Create(resultOKAdded, resultOKUpdated, resultOKRemoved);
        }

        /// <summary>
        /// Renvoi True si aucun echec.
        /// </summary>
        protected async Task<bool> SaveCollectionMappedNNWithoutIdentifier_Entity<TItemMapped, TItem>(
            List<TItemMapped> listAdded, List<TItemMapped> listRemoved,
            IDataStoreNN<TItem> dataStore, bool mappedItemIsRight, long identifierOfMe,
            Func<TItemMapped, TItem> generateItemToAdd)
        {
            // For a link table with no identifier of its own. A removed item without a readable
            // Identifiant is skipped. mappedItemIsRight sets the key order: with identifierOfMe 7
            // and item 3, true deletes (7, 3) and false deletes (3, 7). Each addition is built by
            // generateItemToAdd.
            bool toReturn = true;

            foreach (TItemMapped item in listRemoved)
            {
                long? associatedId = GetIdentifiant(item);
                if (associatedId != null)
                {
                    if (mappedItemIsRight)
                    {
                        await dataStore.DeleteItemAsync(identifierOfMe, associatedId.Value);
                    }
                    else
                    {
                        await dataStore.DeleteItemAsync(associatedId.Value, identifierOfMe);
                    }
                }
            }
            // Additions run after removals, so removing and re-adding the same link in one save
            // leaves it in place.
            foreach (TItemMapped item in listAdded)
            {
                TItem entityToAdd = generateItemToAdd(item);
                await dataStore.AddItemAsync(entityToAdd);
            }

            return toReturn;
        }

        /// <summary>
        /// Renvoi True si aucun echec.
        /// </summary>
        protected async Task<bool> SaveCollectionMappedNNWithoutIdentifier_ItemViewModel<TItemViewModel, TItem, TItemViewList>(
            List<TItemViewModel> listAdded, List<TItemViewModel> listRemoved,
            IDataStoreNN<TItem, TItemViewList> dataStore, bool mappedItemIsRight, long identifierOfMe,
            Func<TItemViewModel, TItem> generateItemToAdd) where TItemViewModel : ObservableViewModel where TItemViewList : TItem
        {
            // Same link-table logic as the entity variant, for item view models: removals by key
            // pair in the order set by mappedItemIsRight, then one store call per built addition.
            bool toReturn = true;

            foreach (TItemViewModel item in listRemoved)
            {
                long? associatedId = GetIdentifiant(item);
                if (associatedId != null)
                {
                    if (mappedItemIsRight)
                    {
                        await dataStore.DeleteItemAsync(identifierOfMe, associatedId.Value);
                    }
                    else
                    {
                        await dataStore.DeleteItemAsync(associatedId.Value, identifierOfMe);
                    }
                }
            }
            foreach (TItemViewModel item in listAdded)
            {
                TItem entityToAdd = generateItemToAdd(item);
                await dataStore.AddItemAsync(entityToAdd);
            }

            return toReturn;
        }
        #endregion
    }
}
