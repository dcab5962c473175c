/*
 * Edit view model for a Gamme_Ristourne record: it holds the record's identifier, its label and
 * the articles linked to it. Loading fills List_Articles with every article. The edited record's
 * link rows are then resolved against that list into Articles_Base, a snapshot of the original
 * links, and into Articles, which the user edits. On save the record is added or updated first,
 * and only on success are the link changes worked out against the snapshot and written, followed
 * by SaveFile_LapsAsync.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.Windows.Controls;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Gamme_RistourneEditItemViewModel : ObservableEditItemViewModel<Gamme_Ristourne>
    {
        /// <summary>
        /// The base receives the item, selectors for its identifier and label, and the create and
        /// update title keys.
        /// </summary>
        public Gamme_RistourneEditItemViewModel(Gamme_Ristourne item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Gamme_Ristourne_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Gamme_Ristourne_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            // The fields are created here because the later steps set Articles.Value and reset
            // Libelle's rule, and both need non-null fields.
            Identifiant = new();
            Libelle = new();
            Articles = new();
            EndConstructor();
        }

        #region Properties        
        private VerificationField<long> identifiant;
        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<long> Identifiant { get => identifiant; set => this.RaiseAndSetIfChanged(ref identifiant, value); }

        private VerificationField<string> libelle;
        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<string> Libelle { get => libelle; set => this.RaiseAndSetIfChanged(ref libelle, value); }

        private VerificationField<ObservableCollection<Vue_Article_List>> articles;
        [ReactiveUI.Fody.Helpers.Reactive]
        public VerificationField<ObservableCollection<Vue_Article_List>> Articles { get => articles; set => this.RaiseAndSetIfChanged(ref articles, value); }
        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Article_List> Articles_Base { get; set; } = new List<Vue_Article_List>();
        /// <summary>
        /// Recomputed on every read and treated as empty when either side is null, using Contains
        /// equality: with a base of {A,B} and current articles {B,C}, Removed gives {A} and Added
        /// gives {C}.
        /// </summary>
        public List<Vue_Article_List> Articles_Removed => (Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();
        public List<Vue_Article_List> Articles_Added => (Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();

        private List<Vue_Article_List> list_Articles;
        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Article_List> List_Articles { get => list_Articles; set => this.RaiseAndSetIfChanged(ref list_Articles, value); }

        #endregion


        #region Methods

        /// <summary>
        /// Registers a factory returning this instance under the GammeRistourneEdit key.
        /// </summary>
        public override void SetByPassService() => ByPassService_WithReturn.Current.Initialize(ByPassService_WithReturn_Keys.GammeRistourneEdit, () => this);

        #region Commands        
        public ReactiveUI.ReactiveCommand<object, Unit> Import_ArticleCommand { get; private set; }
        private async void Import_ArticleCommandAsync(object sender)
        {
            // Opens the import window with no supplier and the current articles. The result
            // exposes a Result flag and a List of entries, each with Selected and Item.
            var is_ok = Window_Displayer_Service.Current.Get<Import_CPVViewModel>(Window_Displayer_Service_Keys.Import_CPV, new Tuple<Vue_Fournisseur_List, ObservableCollection<Vue_Article_List>>(null, Articles.Value));
            if (is_ok?.Result == true)
            {
                try
                {
                    IsLoading = true;
                    foreach (var article_selected in is_ok.List)
                    {
                        if (article_selected.Selected)
                        {
                            // The identifier check keeps an article from being added twice. The
                            // added object comes from List_Articles, the same instances
                            // Articles_Base holds, so the Contains diffs at save time match it.
                            if (!Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
                            {
                                Articles.Value.Add(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                            }
                        }
                        else
                        {
                            if (Articles.Value.Any(arti => arti.Identifiant == article_selected.Item.Identifiant))
                            {
                                Articles_Removed.Add(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                                // Remove relies on equality with the List_Articles instance, which
                                // matches because Articles was seeded from that same list.
                                Articles.Value.Remove(List_Articles.FirstOrDefault(z => z.Identifiant == article_selected.Item.Identifiant));
                            }
                        }
                    }
                }
                catch (Exception)
                {

                }
                finally
                {
                    // In finally, so the loading flag clears even when the loop throws.
                    IsLoading = false;
                }

            }
        }
        private void InitializeImport_ArticleCommand()
        {
            Import_ArticleCommand = Commands.Command.Create(Import_ArticleCommandAsync, this);
        }


        /// <summary>
        /// The base commands are set up first, then the import command.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            base.InitializeMoreCommands();
            InitializeImport_ArticleCommand();
        }
        #endregion

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // Deferred as a load task. A null result becomes an empty list, so later lookups in
            // List_Articles do not hit a null list.
            AddLoadListTask(async () =>
            {
                var list = await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync();
                List_Articles = list?.ToList() ?? new List<Vue_Article_List>();
            });
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Gamme_Ristourne item)
        {
            await Task.Delay(0);
            (await DataAccessService.Current.Gamme_Ristourne_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList().ForEach(x =>
            {
                // Each link row's Article identifier is resolved to its List_Articles entry, so
                // this step needs the load task to have filled that list.
                Articles_Base.Add(List_Articles.FirstOrDefault(y => y.Identifiant == x.Article));
            });
            // A new collection copies the snapshot, so edits to Articles leave Articles_Base
            // unchanged for diffing.
            Articles.Value = new ObservableCollection<Vue_Article_List>(Articles_Base);
        }
        public override async Task Initialize_5_VerificationRules(Gamme_Ristourne item)
        {
            await Task.Delay(0);

            // The label must contain something other than whitespace.
            Libelle.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
        }

        /// <summary>
        /// Item1 reports success and Item2 carries the saved record's identifier.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            if (IsEditing)
            {
                retour = await DataAccessService.Current.Gamme_RistourneDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                retour = await DataAccessService.Current.Gamme_RistourneDataStore.AddEntityAsync(toAddOrUpdate);
            }
            if (retour.Item1)
            {
                // The links can only be written after the record is saved, because each new
                // Gamme_Ristourne_Article takes its parent identifier from Item2. That identifier
                // is only known after AddEntityAsync when creating a record.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Articles_Added, Articles_Removed, DataAccessService.Current.Gamme_Ristourne_ArticleDataStore, true, retour.Item2,
                        x => new Gamme_Ristourne_Article() { Article = x.Identifiant, Gamme_Ristourne = retour.Item2 }
                    );
                await SaveFile_LapsAsync(retour.Item2);
            }
            return retour;
        }      
        #endregion
    }
}
