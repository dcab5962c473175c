/*
 * Edit view model for a ComAchat record. It loads the employees who have not left, fills the
 * responsable, the content rows and the attendee selection from the entity, and on save writes the
 * entity and then its child collections. Initialize_4 reads List_Salaries, so it depends on the
 * list loaded by Initialize_0_LoadListsAsync being set first. Attendees are kept as a base
 * snapshot (Salaries_Base) next to the edited collection (Salaries), and the two are compared to
 * get the additions and removals. Content rows the user removes collect in
 * ComAchat_Contenus_Removed until save.
 */
using DynamicData;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class ComAchatEditItemViewModel : SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base.ObservableEditItemViewModel<SelvoFen.Entities.ComAchat>
    {
        /// <summary>
        /// Every VerificationField is created before EndConstructor is called. The base class
        /// receives the Identifiant selector and the title keys for create and update.
        /// </summary>
        public ComAchatEditItemViewModel(SelvoFen.Entities.ComAchat item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.ComAchat_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.ComAchat_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Secteur = new();
            Date_Reunion = new();
            Salarie_Responsable = new();
            MappedInformation_Salaries_Dynamique = new();
            Salaries = new();
            ComAchat_Contenus = new();
            ComAchat_Contenus_Removed = new();
            EndConstructor();
        }

        #region Method binded to SelectFile in base class to provide specific IEnumerable
        //http://stackoverflow.com/questions/3683975/is-there-a-way-to-specify-a-set-of-constraints-on-a-generic-along-with-new
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(SelvoFen.Entities.ComAchat item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfComAchatAsync(item);
        }

        /// <summary>
        /// A null chat is skipped, and the method returns true either way.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.ComAchat = identifier;
            }
            return true;
        }
        #endregion


        #region Method binded to SelectFile in base class to provide specific IEnumerable
        //http://stackoverflow.com/questions/3683975/is-there-a-way-to-specify-a-set-of-constraints-on-a-generic-along-with-new
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(SelvoFen.Entities.ComAchat item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfComAchatAsync(item);
        }

        /// <summary>
        /// There is no null check here, unlike SetForeignKeyChat, so a null argument throws.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.ComAchat = identifier;
        }
        #endregion

        #region Propriétés
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<bool?> Secteur { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Reunion { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Salarie_Responsable { get; set; }
        [Reactive] public VerificationField<string> MappedInformation_Salaries_Dynamique { get; set; }
        [Reactive] public VerificationField<System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>> Salaries { get; set; }
        [Reactive] public List<Vue_Salarie_List> Salaries_Base { get; set; }
        public List<Vue_Salarie_List> Salaries_Removed
        {
            get
            {
                // Base entries missing from the edited collection. A null on either side counts as
                // empty. With base {A,B} and current {B,C}, this gives {A}. Both collections are
                // built from List_Salaries instances in Initialize_4, so Contains compares the
                // same objects.
                return (Salaries_Base ?? new List<Vue_Salarie_List>()).Where(x => !(Salaries?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>()).Contains(x)).ToList();
            }
        }

        public List<Vue_Salarie_List> Salaries_Added
        {
            get
            {
                // The mirror of Salaries_Removed: edited entries missing from the base. With base
                // {A,B} and current {B,C}, this gives {C}.
                return (Salaries?.Value ?? new System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>()).Where(x => !(Salaries_Base ?? new List<Vue_Salarie_List>()).Contains(x)).ToList();
            }
        }
        [Reactive] public VerificationField<BindingList<ComAchat_ContenuItemViewModel>> ComAchat_Contenus { get; set; }
        [Reactive] public ComAchat_ContenuItemViewModel ComAchat_Contenus_Selected { get; set; }
        [Reactive] public List<ComAchat_ContenuItemViewModel> ComAchat_Contenus_Removed { get; set; }
        #endregion

        #region Propriétés from DataStore
        [Reactive] public List<Vue_Salarie_List> List_Salaries { get; set; }
        #endregion

        #region Commandes

        public ReactiveUI.ReactiveCommand<object, Unit> RemoveComAchat_ContenuCommand { get; private set; }
        /// <summary>
        /// This is async void, so exceptions are not returned to the command. Nothing happens when
        /// no row is selected. The removed list goes to TryToRemove, and SaveAsync later deletes
        /// only removed rows whose Identifiant is nonzero.
        /// </summary>
        private async void RemoveComAchat_ContenuCommandAsync(object sender)
        {
            await Task.Delay(0);
            if (ComAchat_Contenus_Selected != null)
            {
                ComAchat_Contenus?.Value?.TryToRemove(ComAchat_Contenus_Selected, ComAchat_Contenus_Removed);
            }
        }
        private void InitializeRemoveComAchat_ContenuCommandCommand()
        {
            RemoveComAchat_ContenuCommand = Mvvm.Commands.Command.Create<object>(RemoveComAchat_ContenuCommandAsync, this, null);
        }
        #endregion

        #region Initialisation

        #region Les listes
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Employees with Parti set are filtered out. If the store returns null, List_Salaries
            // stays null, and Initialize_4 would then throw.
            AddLoadListTask(async () =>
            {
                var results = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false);
                List_Salaries = results?.Where(sal=>!sal.Parti).ToList();
            });
        }
        #endregion
        protected override void InitializeMoreCommands()
        {
            InitializeRemoveComAchat_ContenuCommandCommand();
        }

        #region FromEntity
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(ComAchat item)
        {
            await Task.Delay(0);
            // When the item has no responsable, the connected user's Salarie is used as the
            // default.
            Salarie_Responsable.Value = List_Salaries.FirstOrDefault(x => x.Identifiant == (item?.Salarie_Responsable ?? ShellViewModel.Current.ConnectedUser?.Salarie));
            // A responsable who has left is missing from the filtered list. It is fetched on its
            // own and appended, so it can still be shown and selected.
            if (Salarie_Responsable.Value == null && item?.Salarie_Responsable != null)
            {
                var salariesResponsable = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie_Responsable);
                if (salariesResponsable != null)
                {
                    List_Salaries.Add(salariesResponsable);
                    Salarie_Responsable.Value = List_Salaries.FirstOrDefault(x => x.Identifiant == item?.Salarie_Responsable);
                }
            }
            // A null result from the store gives an empty BindingList rather than null.
            ComAchat_Contenus.Value = (await DataAccessService.Current.ComAchatDataStore.GetComAchat_ContenusAsync(item))?.Select(x => new ComAchat_ContenuItemViewModel(x)).AsBindingList() ?? new BindingList<ComAchat_ContenuItemViewModel>();
            // The attendee ids are computed only once; later runs reuse the cached list. A new
            // record (Identifiant 0) starts with no attendees. Otherwise the ids come from the
            // stored ComAchat_Salarie rows.
            Init_List_Salaries_Base =
                Init_List_Salaries_Base ?? (((Identifiant.Value == 0)
                    ? new List<long>()
                    : (await DataAccessService.Current.ComAchat_SalarieDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).Select(x => x.Salarie).ToList()));
            // Only ids found in List_Salaries become Salaries_Base. Stored attendees missing from
            // that list are left out of the base.
            Salaries_Base = List_Salaries.Where(x => Init_List_Salaries_Base.Contains(x.Identifiant)).ToList();
            // A new record preselects the connected user. Because its base is empty, that user
            // shows up in Salaries_Added and is saved as an attendee.
            Salaries.Value = new System.Collections.ObjectModel.ObservableCollection<Vue_Salarie_List>(List_Salaries.Where(x => Init_List_Salaries_Base.Contains(x.Identifiant) || (Identifiant.Value == 0 && x.Identifiant == ShellViewModel.Current.ConnectedUser.Salarie)  ));

        }
        private List<long> Init_List_Salaries_Base;
        #endregion


        #region Base
        #region VerificationRule
        public override async Task Initialize_5_VerificationRules(ComAchat item)
        {
            await Task.Delay(0);
            // Date_Reunion must be set before the record passes verification.
            Date_Reunion.ResetVerificationRule(x => DateTimePicker.NotEmpty(x));
        }
        #endregion
        #endregion
        #endregion

        #region Sauvegarde
        /// <summary>
        /// IsEditing chooses between update and insert of toAddOrUpdate. Item1 reports success and
        /// Item2 carries the record id used for the child rows.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            if (IsEditing)
            {
                retour = await DataAccessService.Current.ComAchatDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await DataAccessService.Current.ComAchatDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // Child rows are written only after the parent save succeeds, because they need its id
            // from Item2.
            if (retour.Item1)
            {
                // Contenu
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(ComAchat_Contenus.Value.Where(x => x.Identifiant == 0), ComAchat_Contenus.Value.Where(x => x.Identifiant != 0), ComAchat_Contenus_Removed.Where(x => x.Identifiant != 0), DataAccessService.Current.ComAchat_ContenuDataStore, x => x.ComAchat = retour.Item2);
                // Salarie
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Salaries_Added, Salaries_Removed, DataAccessService.Current.ComAchat_SalarieDataStore, true, retour.Item2, x => new ComAchat_Salarie { ComAchat = retour.Item2, Salarie = x.Identifiant });
            }
            return retour;
        }
        #endregion
    }
}
