/*
 * Edit view model for a Veille_Reglementaire record, with its registration and closure dates,
 * texts, linked supplier rows and linked families. Loading happens in steps: Initialize_0 fills
 * the supplier rows and the full family catalogue. Initialize_4 then rebuilds the selected
 * families from stored links, and it needs that catalogue already filled. Initialize_5 ties the
 * two dates together. SaveAsync writes the entity first, then uses the identifier it returns to
 * save both many-to-many link sets.
 */
#nullable disable
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.Extensions;
using System;
using System.Reactive;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using System.Collections.ObjectModel;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Veille_ReglementaireEditItemViewModel : ObservableEditItemViewModel<Veille_Reglementaire>
    {
        /// <summary>
        /// The base receives a selector that reads Identifiant from the item, yielding null for a
        /// null item, plus the resource keys for the create and update titles.
        /// </summary>
        public Veille_ReglementaireEditItemViewModel(Veille_Reglementaire item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Veille_Reglementaire_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Veille_Reglementaire_Edit_Title_Update, null, identifierFromAnotherModule)
        {
            // These objects are created here so that later steps find non-null fields:
            // Initialize_5 calls ResetVerificationRule on the dates, and Initialize_4 assigns
            // Veille_Reglementaire_Familles.Value.
            Identifiant = new();
            Date_Enregistrement = new();
            Date_Cloture = new();
            Notification = new();
            Motif = new();
            Commentaire = new();
            Veille_Reglementaire_Familles = new();
            // Starts empty; the remove command fills it, and SaveAsync passes it as the set of
            // supplier links to delete.
            ListVeille_Reglementaire_Fournisseur_Supprimes = new();
            EndConstructor();
        }

        #region Chats
        public override async Task<IEnumerable<Vue_CHAT_List>> GetChatListAsync(Veille_Reglementaire item)
        {
            return await DataAccessService.Current.CHATDataStore.GetChatsOfVeille_ReglementaireAsync(item);
        }

        public override bool SetForeignKeyChat(CHAT chat, long identifier)
        {
            // A null chat is left untouched, but the method still returns true.
            if (chat != null) 
                chat.Veille_Reglementaire = identifier;
            return true;
        }
        #endregion

        #region Fichier Laps
        public override async Task<IEnumerable<Vue_FILE_LAPS_List>> GetFile_LapsListAsync(Veille_Reglementaire item)
        {
            return await DataAccessService.Current.FILE_LAPSDataStore.GetFILE_LAPSsOfVeille_ReglementaireAsync(item);
        }

        public override void SetForeignKeyFile_Laps(FILE_LAPS chat, long identifier)
        {
            chat.Veille_Reglementaire = identifier;
        }
        #endregion
        #region Suivi Laps
        public override async Task<IEnumerable<Vue_SUIVI_LAPS_List>> GetSuivi_LapsListAsync(Veille_Reglementaire item)
        {
            return await DataAccessService.Current.SUIVI_LAPSDataStore.GetSUIVI_LAPSsOfVeille_ReglementaireAsync(item);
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
        /// <summary>
        /// Full family catalogue; Initialize_4 looks up selected families in it by Identifiant.
        /// </summary>
        [Reactive]
        public List<Vue_Famille_List> List_Veille_Reglementaire_Familles { get; set; }





        #region support for CheckBoxTable : many to many relationship SelvoFen.Entities.Veille_Reglementaire_Fournisseur
        [Reactive]
        public BindingList<Veille_Reglementaire_FournisseurItemViewModel> ListVeille_Reglementaire_Fournisseur { get; set; }
        [Reactive]
        public Veille_Reglementaire_FournisseurItemViewModel Veille_Reglementaire_Fournisseur_Selectionne { get; set; }
        /// <summary>
        /// Rows taken out of ListVeille_Reglementaire_Fournisseur, kept until SaveAsync so they can
        /// be deleted in the data store.
        /// </summary>
        [Reactive]
        public List<Veille_Reglementaire_FournisseurItemViewModel> ListVeille_Reglementaire_Fournisseur_Supprimes { get; set; }


        public ReactiveCommand<object, Unit> RemoveVeille_Reglementaire_FournisseurCommand { get; private set; }

        private async void RemoveVeille_Reglementaire_FournisseurCommandAsync(object sender)
        {
            await Task.Delay(0);
            // If the supplier list has not been loaded yet, the null-conditional call makes this a
            // no-op.
            ListVeille_Reglementaire_Fournisseur?.TryToRemove(Veille_Reglementaire_Fournisseur_Selectionne, ListVeille_Reglementaire_Fournisseur_Supprimes);
        }

        private void InitializeRemoveVeille_Reglementaire_FournisseurCommand()
        {
            RemoveVeille_Reglementaire_FournisseurCommand = Command.Create<object>(RemoveVeille_Reglementaire_FournisseurCommandAsync, this);
        }
        #endregion

        #region support for CheckBoxTable : many to many relationship SelvoFen.Entities.Veille_Reglementaire_Famille


        [Reactive]
        public VerificationField<ObservableCollection<Vue_Famille_List>> Veille_Reglementaire_Familles { get; set; }
        /// <summary>
        /// Baseline selection captured by Initialize_4; the Added and Removed properties compare
        /// the current selection against it.
        /// </summary>
        [Reactive]
        public List<Vue_Famille_List> Veille_Reglementaire_Familles_Base { get; set; }



        /// <summary>
        /// Both properties treat a null baseline or a null selection as empty, and Contains relies
        /// on the equality of Vue_Famille_List. Example: baseline {A, B} and current {B, C} give
        /// Removed = {A} and Added = {C}.
        /// </summary>
        public List<Vue_Famille_List> Veille_Reglementaire_Familles_Removed
        {
            get
            {
                return (Veille_Reglementaire_Familles_Base ?? new List<Vue_Famille_List>())
                    .Where(x => !(Veille_Reglementaire_Familles?.Value ?? new ObservableCollection<Vue_Famille_List>()).Contains(x))
                    .ToList();
            }
        }
        public List<Vue_Famille_List> Veille_Reglementaire_Familles_Added
        {
            get
            {
                return (Veille_Reglementaire_Familles?.Value ?? new ObservableCollection<Vue_Famille_List>())
                    .Where(x => !(Veille_Reglementaire_Familles_Base ?? new List<Vue_Famille_List>()).Contains(x))
                    .ToList();
            }
        }
        #endregion




        public override async Task Initialize_0_LoadListsAsync()
        {
            // The base lists load first, then two load tasks are registered with AddLoadListTask.
            await base.Initialize_0_LoadListsAsync();
            AddLoadListTask(async () =>
            {
                // When there is no associated item, a null identifier is passed; each returned row
                // is wrapped in an item view model so the BindingList can be edited in place.
                var liste = await DataAccessService.Current.Veille_Reglementaire_FournisseurDataStore.GetItemsOfVeilleAsync(AssociatedItem?.Identifiant);
                ListVeille_Reglementaire_Fournisseur = new BindingList<Veille_Reglementaire_FournisseurItemViewModel>(liste.Select(x => new Veille_Reglementaire_FournisseurItemViewModel(x)).ToList());
            });

            AddLoadListTask(async () =>
            {
                // force: false is passed to GetViewItemsAsync.
                List_Veille_Reglementaire_Familles = (await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync(force: false)).ToList();
            });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Veille_Reglementaire item)
        {
            await Task.Delay(0);
            // A null item is queried as identifier 0.
            var itemAssocies = (await DataAccessService.Current.Veille_Reglementaire_FamilleDataStore.GetItemsLeftAsync(item?.Identifiant ?? 0)).ToList();
            var retour = new List<Vue_Famille_List>();
            foreach (var gr in itemAssocies)
            {
                // Each stored link is mapped to its catalogue entry by Famille; a link whose
                // family is missing from the catalogue adds a null entry.
                retour.Add(List_Veille_Reglementaire_Familles.FirstOrDefault(x => x.Identifiant == gr.Famille));
            }
            Veille_Reglementaire_Familles.Value = retour.AsObservableCollection();
            // retour becomes the baseline, so right after loading Added and Removed are both
            // empty.
            Veille_Reglementaire_Familles_Base = retour;
        }
        public override async Task Initialize_5_VerificationRules(Veille_Reglementaire item)
        {
            await Task.Delay(0);
            // The registration date must be filled and must be no later than the closure date.
            Date_Enregistrement.ResetVerificationRule(x => Verifications
                .AndInferiorOrEqual(Verifications.DateTimePicker.NotEmpty(x), x, Date_Cloture.Value)
                );
            // Each date field is registered with the other through AddTestAssocie.
            Date_Enregistrement.AddTestAssocie(Date_Cloture);

            // The closure date may be left empty; if it is filled, it must be on or after the
            // registration date.
            Date_Cloture.ResetVerificationRule(x => Verifications.OrSuperiorOrEqual(Verifications.DateTimePicker.MustBeEmpty(x), x, Date_Enregistrement.Value));
            Date_Cloture.AddTestAssocie(Date_Enregistrement);
        }
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            Tuple<bool, long> retour;
            // IsEditing selects update or insert; Item1 reports success and Item2 carries the
            // record identifier used for the links.
            if (IsEditing)
                retour = await DataAccessService.Current.Veille_ReglementaireDataStore.UpdateEntityAsync(toAddOrUpdate);
            else
                retour = await DataAccessService.Current.Veille_ReglementaireDataStore.AddEntityAsync(toAddOrUpdate);

            // Links are written only when the entity itself was saved successfully.
            if (retour.Item1)
            {
                //Save here the checkboxtable info : SelvoFen.Entities.Veille_Reglementaire_Fournisseur
                await this.SaveCollectionMappedNNWithIdentifier_ItemViewModel<Veille_Reglementaire_FournisseurItemViewModel, Veille_Reglementaire_Fournisseur, Vue_Veille_Reglementaire_Fournisseur_List>(
                    ListVeille_Reglementaire_Fournisseur.Where(x => x.Identifiant == 0 && x.FournisseurSelected != null).ToList(),
                    ListVeille_Reglementaire_Fournisseur.Where(x => x.Identifiant != 0).ToList(),
                    ListVeille_Reglementaire_Fournisseur_Supprimes,
                    DataAccessService.Current.Veille_Reglementaire_FournisseurDataStore,
                       x =>
                       {
                           // Stamps the saved record's identifier on each supplier link, which
                           // matters for a newly inserted parent.
                           x.Veille_Reglementaire = retour.Item2;
                       });



                //Save here the checkboxtable info : SelvoFen.Entities.Veille_Reglementaire_Famille
                await this.SaveCollectionMappedNNWithoutIdentifier_Entity(
                    Veille_Reglementaire_Familles_Added,
                    Veille_Reglementaire_Familles_Removed,
                    DataAccessService.Current.Veille_Reglementaire_FamilleDataStore,
                    mappedItemIsRight: true,
                    retour.Item2,
                    x => new Veille_Reglementaire_Famille() { Veille_Reglementaire = retour.Item2, Famille = x.Identifiant });
            }
            // The entity save result is returned as is; no outcome of the link saves is inspected
            // here.
            return retour;
        }
    }
}
