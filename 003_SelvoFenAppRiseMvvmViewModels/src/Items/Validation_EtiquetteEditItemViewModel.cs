/*
 * Edits an article's label validation, which is made of two checks that share one data store for
 * their mention rows. Lists of articles and employees are loaded first, and the stored identifiers
 * are resolved against them. The mentions of each check are then loaded by process number. Saving
 * stores the validation first. Only when that succeeds is each mention list saved, with the new
 * validation's identifier put into a different column per check. Each check keeps its own selected
 * row and its own removed list, which its command and SaveAsync share.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit screen of an article's label validation, done in two checks: each has its checker,
    /// date and comment, and its list of checked mentions (Validation_Etiquette1 and
    /// Validation_Etiquette2 of the detail rows).
    /// </summary>
    public class Validation_EtiquetteEditItemViewModel : ObservableEditItemViewModel<Validation_Etiquette>
    {
        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<Vue_Article_List> Article { get; set; }
        [Reactive] public VerificationField<string> Commentaire1 { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Valideur1 { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation1 { get; set; }
        [Reactive] public VerificationField<string> Commentaire2 { get; set; }
        [Reactive] public VerificationField<Vue_Salarie_List> Valideur2 { get; set; }
        [Reactive] public VerificationField<DateTime?> Date_Validation2 { get; set; }

        [Reactive] public List<Vue_Article_List> List_Article { get; set; }
        [Reactive] public List<Vue_Salarie_List> List_Salarie { get; set; }

        [Reactive] public BindingList<Validation_Etiquette_Controle_DetailItemViewModel> Controle_Details1 { get; set; } = new BindingList<Validation_Etiquette_Controle_DetailItemViewModel>();
        [Reactive] public Validation_Etiquette_Controle_DetailItemViewModel Controle_Details1_Selected { get; set; }
        /// <summary>
        /// Rows taken out of the first check's list wait here until the next save, and
        /// Controle_Details2_Removed does the same for the second check.
        /// </summary>
        [Reactive] public List<Validation_Etiquette_Controle_DetailItemViewModel> Controle_Details1_Removed { get; set; } = new List<Validation_Etiquette_Controle_DetailItemViewModel>();
        [Reactive] public BindingList<Validation_Etiquette_Controle_DetailItemViewModel> Controle_Details2 { get; set; } = new BindingList<Validation_Etiquette_Controle_DetailItemViewModel>();
        [Reactive] public Validation_Etiquette_Controle_DetailItemViewModel Controle_Details2_Selected { get; set; }
        [Reactive] public List<Validation_Etiquette_Controle_DetailItemViewModel> Controle_Details2_Removed { get; set; } = new List<Validation_Etiquette_Controle_DetailItemViewModel>();

        public ReactiveCommand<object, Unit> RemoveControle_Details1Command { get; private set; }
        public ReactiveCommand<object, Unit> RemoveControle_Details2Command { get; private set; }

        /// <summary>
        /// Both arguments are optional, so a call with none opens a blank validation. The base
        /// reads the identifier through x?.Identifiant and gets null where a display-name lambda
        /// could go.
        /// </summary>
        public Validation_EtiquetteEditItemViewModel(Validation_Etiquette item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, ResourceKeys.Validation_Etiquette_Edit_Title_Create, ResourceKeys.Validation_Etiquette_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Article = new();
            Commentaire1 = new();
            Valideur1 = new();
            Date_Validation1 = new();
            Commentaire2 = new();
            Valideur2 = new();
            Date_Validation2 = new();
            // EndConstructor is called only after the eight verification fields have been
            // assigned.
            EndConstructor();
        }

        /// <summary>
        /// The checked-mention rows find this screen through the bypass service when they are
        /// built.
        /// </summary>
        public override void SetByPassService()
        {
            // A lambda returning this instance is registered under FillItemViewModel, so each call
            // made through that key yields this screen.
            ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.FillItemViewModel, () => this);
        }

        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            // Each command works on its own list, selection and removed list, so removing a
            // mention of one check never touches the other check.
            RemoveControle_Details1Command = Command.Create<object>(x => Controle_Details1.TryToRemove(Controle_Details1_Selected, Controle_Details1_Removed), this);
            RemoveControle_Details2Command = Command.Create<object>(x => Controle_Details2.TryToRemove(Controle_Details2_Selected, Controle_Details2_Removed), this);
        }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // Initialize_1_FKAsync resolves the article and both checkers against these lists, so
            // they must be filled before it runs.
            AddLoadListTask(async () => List_Article = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
            AddLoadListTask(async () => List_Salarie = (await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_1_FKAsync(Validation_Etiquette item)
        {
            await base.Initialize_1_FKAsync(item);

            // A null item or an identifier that is not found leaves the field null. For the
            // checkers that means no one is chosen. For the article, the NotNull rule then
            // applies.
            Article.Value = List_Article?.FirstOrDefault(x => x.Identifiant == item?.Article);
            Valideur1.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Valideur1);
            Valideur2.Value = List_Salarie?.FirstOrDefault(x => x.Identifiant == item?.Valideur2);
        }

        /// <summary>
        /// Process 1 and 2 give the mentions of the first and of the second check.
        /// </summary>
        public override async Task Initialize_2_NNAsync(Validation_Etiquette item)
        {
            await base.Initialize_2_NNAsync(item);

            // A new validation (null item) asks the store for identifier 0. A null answer becomes
            // an empty list, and each row is wrapped in an item view model.
            Controle_Details1 = ((await DataAccessService.Current.Validation_Etiquette_Controle_DetailDataStore.GetItemsOfValidation_EtiquetteAsync(item?.Identifiant ?? 0, 1)) ?? new List<Vue_Validation_Etiquette_Controle_Detail_List>())
                .Select(x => new Validation_Etiquette_Controle_DetailItemViewModel(x)).AsBindingList();
            Controle_Details2 = ((await DataAccessService.Current.Validation_Etiquette_Controle_DetailDataStore.GetItemsOfValidation_EtiquetteAsync(item?.Identifiant ?? 0, 2)) ?? new List<Vue_Validation_Etiquette_Controle_Detail_List>())
                .Select(x => new Validation_Etiquette_Controle_DetailItemViewModel(x)).AsBindingList();
        }

        public override async Task Initialize_5_VerificationRules(Validation_Etiquette item)
        {
            await base.Initialize_5_VerificationRules(item);

            // Only the article is required; checkers, dates and comments may stay empty.
            Article.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The article falls back to 0 when none is chosen. The checker columns take null
            // instead, so a check with no checker is stored without one.
            toAddOrUpdate.Article = Article.Value?.Identifiant ?? 0;
            toAddOrUpdate.Valideur1 = Valideur1.Value?.Identifiant;
            toAddOrUpdate.Valideur2 = Valideur2.Value?.Identifiant;

            var result = IsEditing
                ? await DataAccessService.Current.Validation_EtiquetteDataStore.UpdateEntityAsync(toAddOrUpdate)
                : await DataAccessService.Current.Validation_EtiquetteDataStore.AddEntityAsync(toAddOrUpdate);

            // The mention rows are saved only after the validation itself was stored, so that
            // result.Item2 holds its identifier, including for a new one.
            if (result.Item1)
            {
                long identifiant = result.Item2;
                // Rows with Identifiant 0 were never stored and are passed as the rows to add.
                // Stored rows are passed as the rows to update. Of the removed rows, only stored
                // ones are passed. This first call writes the validation's identifier into
                // Validation_Etiquette1.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Validation_Etiquette_Controle_DetailItemViewModel, Validation_Etiquette_Controle_Detail, Vue_Validation_Etiquette_Controle_Detail_List>(
                    Controle_Details1.Where(x => x.Identifiant == 0), Controle_Details1.Where(x => x.Identifiant != 0), Controle_Details1_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Validation_Etiquette_Controle_DetailDataStore, x => x.Validation_Etiquette1 = identifiant);
                // Same split for the second check, but the identifier goes into
                // Validation_Etiquette2. The column that carries the identifier is therefore what
                // tells the two checks' rows apart in the shared store.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel<Validation_Etiquette_Controle_DetailItemViewModel, Validation_Etiquette_Controle_Detail, Vue_Validation_Etiquette_Controle_Detail_List>(
                    Controle_Details2.Where(x => x.Identifiant == 0), Controle_Details2.Where(x => x.Identifiant != 0), Controle_Details2_Removed.Where(x => x.Identifiant != 0),
                    DataAccessService.Current.Validation_Etiquette_Controle_DetailDataStore, x => x.Validation_Etiquette2 = identifiant);
            }

            return result;
        }

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Validation_Etiquette item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfValidation_EtiquetteAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left as it is, and true is returned either way.
            if (chat != null)
                chat.Validation_Etiquette = identifier;

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Validation_Etiquette item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfValidation_EtiquetteAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS file, long identifier)
        {
            // The identifier is written into the file's Validation_Etiquette column, which links
            // the attachment to this validation.
            file.Validation_Etiquette = identifier;
        }
    }
}
