/*
 * Edits a promotion in a ReactiveUI view model: its fields are exposed as VerificationField values
 * with validation rules, and its chats, file laps and follow-up laps are fetched from the data
 * stores by promotion. The article list is loaded first, then the promotion's linked articles are
 * resolved against it to build Articles_Base. A copy of that list goes into the editable Articles
 * collection, so Articles_Added and Articles_Removed can be computed as the difference between the
 * two. The import command lets the user change that collection through a selection window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows;
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class BasePromoEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Promo, new()
    {
        #region Implementation
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(T item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfPromoAsync(item);
        }

        /// <summary>
        /// A null chat is left untouched, and the method returns true in either case.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Promo = identifier;
            }

            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(T item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfPromoAsync(item);
        }

        /// <summary>
        /// Sets the promotion key on the file lap; there is no null check here, unlike
        /// SetForeignKeyChat.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Promo = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(T item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfPromoAsync(item);
        }
        #endregion

        #region Properties binded to UI
        [Reactive] public VerificationField<long> Identifiant { get; set; }

        [Reactive] public VerificationField<string> Libelle { get; set; }

        [Reactive] public VerificationField<double?> Valeur { get; set; }

        [Reactive] public VerificationField<bool> Pourcentage { get; set; }

        [Reactive] public VerificationField<bool> Supplementaire { get; set; }

        [Reactive] public VerificationField<DateTime?> Date_Debut { get; set; }

        [Reactive] public VerificationField<DateTime?> Date_Fin { get; set; }

        [Reactive] public VerificationField<bool?> Etat { get; set; }

        [Reactive] public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get; set; }

        /// <summary>
        /// Articles linked to the promotion when it was loaded; it serves as the baseline for the
        /// added and removed diffs.
        /// </summary>
        [Reactive] public List<Vue_Article_List> Articles_Base { get; set; }

        /// <summary>
        /// Base articles no longer in Articles, rebuilt on each read, with null lists treated as
        /// empty. Example: base {A,B}, current {B,C} gives {A}.
        /// </summary>
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();

        /// <summary>
        /// Current articles not in the base, rebuilt on each read. With base {A,B} and current
        /// {B,C}, this gives {C}. Both diffs use the Contains equality of Vue_Article_List.
        /// </summary>
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

        /// <summary>
        /// Every article available for selection; entries of Articles and Articles_Base are looked
        /// up here by Identifiant.
        /// </summary>
        [Reactive] public List<Vue_Article_List> List_Articles { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// The base gets the identifier through a cast to EntityWithoutCreationInformations, which
        /// yields null for other types, and takes Libelle as the label.
        /// </summary>
        public BasePromoEditItemViewModel(T item, MainMenus mainMenu, ResourceKeys pageTitleCreate, ResourceKeys pageTitleUpdate, string identifierFromAnotherModule = null)
            : base(item,
                  x => (x as EntityWithoutCreationInformations)?.Identifiant,
                pageTitleCreate,
                  pageTitleUpdate,
                  x => x?.Libelle,
                  identifierFromAnotherModule)
        {
            Identifiant = new VerificationField<long>();
            Libelle = new VerificationField<string>();
            Valeur = new VerificationField<double?>();
            // The flags start false and Etat starts null, meaning no state chosen.
            Pourcentage = new VerificationField<bool>(false) { };
            Supplementaire = new VerificationField<bool>(false) { };
            Date_Debut = new VerificationField<DateTime?>();
            Date_Fin = new VerificationField<DateTime?>();
            Etat = new VerificationField<bool?>(null);
            Articles = new VerificationField<ObservableCollection<Vue_Article_List>>();
            // Starts empty so Initialize_4 can append the promotion's linked articles to it.
            Articles_Base = new List<Vue_Article_List>();
        }

        public ReactiveCommand<object, Unit> Import_ArticleCommand { get; private set; }

        private async void Import_ArticleCommandAsync(object sender)
        {
            // Opens the import window with no supplier and the current article collection.
            var window = Window_Displayer_Service.Current.Get<Windows.Import_CPVViewModel>(Window_Displayer_Service_Keys.Import_CPV,
                new Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Article_List>>(null, Articles.Value));
            if (window?.Result == true)
            {
                try
                {
                    IsLoading = true;
                    // Rows are matched by Identifiant rather than by reference. A selected row
                    // that is absent gets added from List_Articles, and an unselected row that is
                    // present gets removed.
                    foreach (var article_selected in window.List)
                    {
                        if (article_selected.Selected)
                        {
                            if (!Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
                            {
                                Articles.Value.Add(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                            }
                        }
                        else if (Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
                        {
                            Articles_Removed.Add(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                            Articles.Value.Remove(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                        }
                    }
                }
                catch (Exception)
                {

                }
                finally
                {
                    // Reset in finally so the loading state clears even when the loop throws.
                    IsLoading = false;
                }
            }
        }

        private void InitializeImport_ArticleCommand()
        {
            Import_ArticleCommand = Command.Create<object>(Import_ArticleCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            // Base commands are created first, then the import command.
            base.InitializeMoreCommands();
            InitializeImport_ArticleCommand();
        }
        #endregion

        #region Override methods for automatic CRUD
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Queued rather than awaited here; Initialize_4 relies on List_Articles being filled
            // to resolve linked articles.
            AddLoadListTask(async () => List_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList());
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(T item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);

            (await DataAccessService.Current.Promo_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList().ForEach(x =>
            {
                Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article));
            });
            // Copies the base into a new collection, so edits to Articles leave Articles_Base
            // unchanged for the diffs.
            Articles.Value = new ObservableCollection<Vue_Article_List>(Articles_Base);
        }

        public override async Task Initialize_5_VerificationRules(T item)
        {
            await base.Initialize_5_VerificationRules(item);

            Libelle.ResetVerificationRule(x =>
                Verifications.String.NotEmptyOrWhitespace(x));

            Valeur.ResetVerificationRule(x =>
                Verifications.Double.NotEmpty(x));

            // Each date's rule reads the other date's current value, so a start of the 10th and an
            // end of the 5th fails both. AddTestAssocie links the two fields.
            Date_Debut.ResetVerificationRule(x =>
                Verifications.AndInferiorOrEqual(DateTimePicker.NotEmpty(x), x, Date_Fin.Value));
            Date_Debut.AddTestAssocie(Date_Fin);

            Date_Fin.ResetVerificationRule(x =>
                Verifications.AndSuperiorOrEqual(DateTimePicker.NotEmpty(x), x, Date_Debut.Value));
            Date_Fin.AddTestAssocie(Date_Debut);

            // The promotion must have at least one article.
            Articles.ResetVerificationRule(x =>
                Lists.Any(x));
        }
        #endregion

        #region Save
        public async Task SaveBaseAsync()
        {
        }
        #endregion
    }
}
