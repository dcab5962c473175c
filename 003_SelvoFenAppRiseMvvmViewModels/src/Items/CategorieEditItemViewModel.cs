/*
 * Edit-screen view model for a Categorie: a label plus a parent Famille picked from a loaded list.
 * Initialize_0 queues a task that fills List_Famille with every Famille view item. Initialize_4
 * selects the entry whose Identifiant equals the entity's Famille key, and Initialize_5 sets the
 * rules. SaveAsync writes the chosen family's Identifiant back into the entity, then updates or
 * adds it by IsEditing.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class CategorieEditItemViewModel : ObservableEditItemViewModel<Categorie>
    {
        /// <summary>
        /// The base receives selectors for Identifiant and Libelle, so the label serves as the
        /// display value, plus the create and update title keys.
        /// </summary>
        public CategorieEditItemViewModel(Categorie item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Edit_Title_Create, SelvoFen.Strings.Enums.ResourceKeys.Categorie_Edit_Title_Update, x => x?.Libelle, identifierFromAnotherModule)
        {
            Identifiant = new();
            Libelle = new();
            Famille = new();
            EndConstructor();
        }

        private Verifications.VerificationField<long> _Identifiant;
        private Verifications.VerificationField<string> _Libelle;
        /// <summary>
        /// Holds the selected list-view object rather than a raw key; SaveAsync converts it back to
        /// Famille's numeric identifier.
        /// </summary>
        private Verifications.VerificationField<Vue_Famille_List> _Famille;
        private List<Vue_Famille_List> _List_Famille;

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<long> Identifiant
        {
            get => _Identifiant;
            set => this.RaiseAndSetIfChanged(ref _Identifiant, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<string> Libelle
        {
            get => _Libelle;
            set => this.RaiseAndSetIfChanged(ref _Libelle, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public Verifications.VerificationField<Vue_Famille_List> Famille
        {
            get => _Famille;
            set => this.RaiseAndSetIfChanged(ref _Famille, value);
        }

        [ReactiveUI.Fody.Helpers.Reactive]
        public List<Vue_Famille_List> List_Famille
        {
            get => _List_Famille;
            set => this.RaiseAndSetIfChanged(ref _List_Famille, value);
        }
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The load is queued through AddLoadListTask instead of awaited here, so List_Famille
            // is filled only when that queued task runs.
            AddLoadListTask(async () =>
            {
                var lstFamille = await DataAccessService.Current.FamilleDataStore.GetViewItemsAsync(false);
                List_Famille = lstFamille.ToList();
            });

        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Categorie item)
        {
            await Task.Delay(0);
            // This reads List_Famille, so the queued load must have completed first; a null list
            // would make FirstOrDefault throw. When no entry matches, for example with a new item
            // whose key is 0, the selection stays null.
            this.Famille.Value = List_Famille.FirstOrDefault(x => x.Identifiant == item?.Famille);

        }

        public override async Task Initialize_5_VerificationRules(Categorie item)
        {
            await Task.Delay(0);
            // Libelle must hold some non-whitespace text and is capped at 255 characters: "   "
            // fails the first check, and a 256-character name fails the size check.
            this.Libelle.ResetVerificationRule(x => Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace(x), x, 255));
            this.Famille.ResetVerificationRule(x => Verifications.Object.NotNull(x));
        }

        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            // The selected family is turned back into its key before saving. A null selection
            // stores 0, although the NotNull rule on Famille is meant to block that case.
            this.toAddOrUpdate.Famille = Famille.Value?.Identifiant ?? 0;
            if (IsEditing)
            {
                return await DataAccessService.Current.CategorieDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.CategorieDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
    }
}
