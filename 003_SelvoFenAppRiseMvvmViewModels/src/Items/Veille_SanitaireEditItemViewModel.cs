/*
 * Edits one Veille_Sanitaire record. Load tasks fill the country, family and article lookups and
 * wrap the record's supplier rows in item view models. The record's foreign keys and article links
 * are then matched to entries in those lists, and cross-checking rules are set on the two dates.
 * On save, the entity is added or updated first. Its new identifier is then used to write supplier
 * rows and article links, with the current article selection compared against the snapshot taken
 * at load time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Reactive;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Windows;
using Microsoft.Win32;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using SelvoFen.App.Rise.Mvvm.Commands;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using SelvoFen.App.Services;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Veille_SanitaireEditItemViewModel : ObservableEditItemViewModel<Veille_Sanitaire>
    {
        /// <summary>
        /// The base receives a key selector that reads Identifiant and resource keys for the create
        /// and update titles. Every VerificationField and the deleted-supplier list are created
        /// before EndConstructor, so later steps never find them null.
        /// </summary>
        public Veille_SanitaireEditItemViewModel(Veille_Sanitaire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Veille_Sanitaire_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Veille_Sanitaire_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            Identifiant = new();
            Date_Enregistrement = new();
            Date_Cloture = new();
            Notification = new();
            Motif = new();
            Commentaire = new();
            Famille = new();
            Origine = new();
            Veille_Sanitaire_Articles = new();
            ListVeille_Sanitaire_Fournisseur_Supprimes = new();
            EndConstructor();
        }

        #region LinkedRecords

        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Veille_Sanitaire item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfVeille_SanitaireAsync(item);
        }
        /// <summary>
        /// A null chat is left untouched, but the method still reports true.
        /// </summary>
        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            if (chat != null)
            {
                chat.Veille_Sanitaire = identifier;
            }
            return true;
        }

        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Veille_Sanitaire item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfVeille_SanitaireAsync(item);
        }

        /// <summary>
        /// Sets the link to the record on the given FILE_LAPS row, without a null check.
        /// </summary>
        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Veille_Sanitaire = identifier;
        }

        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Veille_Sanitaire item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfVeille_SanitaireAsync(item);
        }

        #endregion
        [Reactive]
        public VerificationField<long> Identifiant { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Enregistrement { get; set; }
        [Reactive]
        public VerificationField<DateTime?> Date_Cloture { get; set; }
        [Reactive]
        public VerificationField<string> Notification { get; set; }
        [Reactive]
        public VerificationField<string> Motif { get; set; }
        [Reactive]
        public VerificationField<string> Commentaire { get; set; }
        [Reactive]
        public VerificationField<Vue_Famille_List> Famille { get; set; }
        [Reactive]
        public VerificationField<Vue_Pays_List> Origine { get; set; }
        [Reactive]
        public VerificationField<ObservableCollection<Vue_Article_List>> Veille_Sanitaire_Articles { get; set; }
        /// <summary>
        /// Snapshot of the article list as loaded from the stored links. The Added and Removed
        /// properties compare the current selection against it.
        /// </summary>
        [Reactive]
        public List<Vue_Article_List> Veille_Sanitaire_Articles_Base { get; set; }
        #region Lists
        [Reactive]
        public List<Vue_Article_List> List_Veille_Sanitaire_Articles { get; set; }
        [Reactive]
        public List<Vue_Pays_List> List_Pays { get; set; }
        [Reactive]
        public List<Vue_Famille_List> List_Famille { get; set; }

        [Reactive]
        public BindingList<Veille_Sanitaire_FournisseurItemViewModel> ListVeille_Sanitaire_Fournisseur { get; set; }
        [Reactive]
        public Veille_Sanitaire_FournisseurItemViewModel Veille_Sanitaire_Fournisseur_Selectionne { get; set; }
        [Reactive]
        public List<Veille_Sanitaire_FournisseurItemViewModel> ListVeille_Sanitaire_Fournisseur_Supprimes { get; set; }

        #endregion


        /// <summary>
        /// Both properties treat a null base or null selection as empty. For example, with base {A,
        /// B} and current {B, C}, Removed is {A} and Added is {C}.
        /// </summary>
        public List<Vue_Article_List> Veille_Sanitaire_Articles_Removed => (Veille_Sanitaire_Articles_Base ?? new List<Vue_Article_List>()).Where(x => !(Veille_Sanitaire_Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Contains(x)).ToList();

        public List<Vue_Article_List> Veille_Sanitaire_Articles_Added => (Veille_Sanitaire_Articles?.Value ?? new ObservableCollection<Vue_Article_List>()).Where(x => !(Veille_Sanitaire_Articles_Base ?? new List<Vue_Article_List>()).Contains(x)).ToList();



        #region Commands

        public ReactiveCommand<object, Unit> RemoveVeille_Sanitaire_FournisseurCommand { get; private set; }
        /// <summary>
        /// Removal goes through TryToRemove, which receives the deleted list. SaveAsync passes that
        /// list as the supplier rows to delete.
        /// </summary>
        private async void RemoveVeille_Sanitaire_FournisseurCommandAsync(object sender)
        {
            await Task.Delay(0);
            ListVeille_Sanitaire_Fournisseur?.TryToRemove(Veille_Sanitaire_Fournisseur_Selectionne, ListVeille_Sanitaire_Fournisseur_Supprimes);            
        }

        private void InitializeRemoveVeille_Sanitaire_FournisseurCommand()
        {
            RemoveVeille_Sanitaire_FournisseurCommand = Command.Create<object>(RemoveVeille_Sanitaire_FournisseurCommandAsync, this);
        }

        #endregion        
        
        #region Initialisations

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                // For a record not yet stored, AssociatedItem may be null, so a null identifier is
                // passed.
                var vVeille_Sanitaire_FournisseurList = await DataAccessService.Current.Veille_Sanitaire_FournisseurDataStore.GetItemsOfVeilleAsync(AssociatedItem?.Identifiant);
                // Each stored supplier row is wrapped in its own item view model. A BindingList
                // holds them so the view can add and remove rows.
                ListVeille_Sanitaire_Fournisseur = new BindingList<Veille_Sanitaire_FournisseurItemViewModel>(vVeille_Sanitaire_FournisseurList.Select(x => new Veille_Sanitaire_FournisseurItemViewModel(x)).ToList());
            });
            AddLoadListTask(async () =>
            {
                List_Pays = (await DataAccessService.Current.PaysDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(async () =>
            {
                List_Famille = (await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync(false)).ToList();
            });
            AddLoadListTask(async () =>
            {                
                List_Veille_Sanitaire_Articles = (await DataAccessService.Current.ArticleDataStore.GetViewItemsAsync(false)).ToList();
            });            
        }

        /// <summary>
        /// Depends on List_Pays, List_Famille and List_Veille_Sanitaire_Articles having been filled
        /// by the load tasks. If any is null, FirstOrDefault throws.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Veille_Sanitaire item)
        {
            await Task.Delay(0);

            // When item is null, the lookup matches on a null key.
            Origine.Value = List_Pays.FirstOrDefault(x => x.Identifiant == item?.Origine);
            Famille.Value = List_Famille.FirstOrDefault(x => x.Identifiant == item?.Famille);
            // When item is null, the identifier 0 is used to fetch the article links.
            var vListeLienTemp = (await DataAccessService.Current.Veille_Sanitaire_ArticleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList();
            var vListeTemp = new List<Vue_Article_List>();
            foreach (var gr in vListeLienTemp)
            {
                // A link whose Article has no match in the loaded articles adds a null entry.
                vListeTemp.Add(List_Veille_Sanitaire_Articles.FirstOrDefault(x => x.Identifiant == gr.Article));
            }
            Veille_Sanitaire_Articles.Value = vListeTemp.AsObservableCollection();
            // The same list becomes the base snapshot for Veille_Sanitaire_Articles_Added and
            // Veille_Sanitaire_Articles_Removed.
            Veille_Sanitaire_Articles_Base = vListeTemp;
        }

        public override async Task Initialize_5_VerificationRules(Veille_Sanitaire item)
        {
            await Task.Delay(0);
            
            // Date_Enregistrement is required and must not be after Date_Cloture. Each rule reads
            // the other field's current value, which is why each field is registered as associated
            // with the other.
            Date_Enregistrement.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x).AndInferiorOrEqual(x, Date_Cloture.Value));
            Date_Enregistrement.AddTestAssocie(Date_Cloture);
            
            // Date_Cloture may be empty; if it is set, it must be on or after Date_Enregistrement.
            Date_Cloture.ResetVerificationRule(x => Verifications.DateTimePicker.MustBeEmpty(x).OrSuperiorOrEqual(x, Date_Enregistrement.Value));
            Date_Cloture.AddTestAssocie(Date_Enregistrement);
        }
        
        #endregion

        #region Save


        /// <summary>
        /// IsEditing chooses between update and add for toAddOrUpdate. Item1 of the result reports
        /// success. Item2 is the identifier written into every child row.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            if (IsEditing)
            {
                retour = await DataAccessService.Current.Veille_SanitaireDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else

            {
                retour = await DataAccessService.Current.Veille_SanitaireDataStore.AddEntityAsync(toAddOrUpdate);
            }

            // Child rows are only written when the record itself saved.
            if (retour.Item1)
            {
                // New rows are those with Identifiant 0 and a chosen supplier. A new row with no
                // supplier is neither inserted nor updated. Rows with a nonzero Identifiant are
                // treated as existing. Each row is stamped with the saved record's identifier.
                await SaveCollectionMappedNNWithIdentifier_ItemViewModel(ListVeille_Sanitaire_Fournisseur.Where(x => x.Identifiant == 0 && x.FournisseurSelected != null).ToList(),
                   ListVeille_Sanitaire_Fournisseur.Where(x => x.Identifiant != 0).ToList(),
                   ListVeille_Sanitaire_Fournisseur_Supprimes, DataAccessService.Current.Veille_Sanitaire_FournisseurDataStore, (x => x.Veille_Sanitaire = retour.Item2));

                // Links are built from the difference between the current selection and the loaded
                // snapshot. Each added article becomes a Veille_Sanitaire_Article pairing the
                // record's identifier with the article's Identifiant.
                await SaveCollectionMappedNNWithoutIdentifier_Entity(Veille_Sanitaire_Articles_Added, Veille_Sanitaire_Articles_Removed, DataAccessService.Current.Veille_Sanitaire_ArticleDataStore, true, retour.Item2, x => new Veille_Sanitaire_Article()
                { Veille_Sanitaire = retour.Item2, Article = x.Identifiant });

            }
            // The caller receives the record's own save result, whatever the child writes did.
            return retour;
        }

        #endregion
    }
}
