/*
 * View model for one group row. It loads the light client list and picks from it the client whose
 * Identifiant matches the row's Entreprise_Groupe. When an entity is built, it writes that choice
 * back. Initialize_0_LoadListsAsync fills List_Groupes, Initialize_1_FKAsync reads it to set
 * Groupe, and ToNewEntitySpecifics copies Groupe's Identifiant into the entity. The list load must
 * therefore have run before the foreign-key step.
 */
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using SelvoFen.Strings;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Le ViewModel de Groupe
    /// </summary>
    public class GroupeItemViewModel : ObservableItemViewModel<Vue_Groupe_List, Groupe>
    {
        #region IViewModel
        /// <summary>
        /// Crée un nouveau GroupeItemViewModel
        /// </summary>
        public GroupeItemViewModel() : base(null)
        { EndConstructor(); }

        /// <summary>
        /// Crée un nouveau GroupeItemViewModel à partir d'un Groupe
        /// </summary>
        public GroupeItemViewModel(Vue_Groupe_List item) : base(item)
        { EndConstructor(); }
        #endregion IViewModel

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Entreprise { get; set; }

        [Reactive]
        public long Entreprise_Groupe { get; set; }

        [Reactive]
        public DateTime? Date_Debut { get; set; }

        [Reactive]
        public DateTime? Date_Fin { get; set; }

        [Reactive]
        public string MappedInformation_Entreprise { get; set; }

        [Reactive]
        public string MappedInformation_Groupe { get; set; }

        [Reactive]
        public bool NewGroup { get; set; }

        [Reactive]
        [Hide(true)]
        public Vue_Client_List_Light Groupe { get; set; }

        [Reactive]
        [Hide(true)]
        public List<Vue_Client_List_Light> List_Groupes { get; set; }

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            // The lambda is passed to AddLoadListTask rather than awaited here, so List_Groupes
            // stays unset until that task has run.
            AddLoadListTask(async () =>
            {
                List_Groupes = (await DataAccessService.Current.ClientDataStore.GetLightItemsAsync()).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Groupe_List item)
        {
            await base.Initialize_1_FKAsync(item);
            // Relies on List_Groupes being filled, because FirstOrDefault throws on a null list. A
            // null item searches for Identifiant 0. A value with no matching client leaves Groupe
            // null: Entreprise_Groupe 42 absent from the list gives null.
            Groupe = List_Groupes.FirstOrDefault(x => x.Identifiant == (item?.Entreprise_Groupe ?? 0L));
        }

        public override async Task Initialize_2_NNAsync(Vue_Groupe_List item)
        {
            await base.Initialize_2_NNAsync(item);
        }

        public override async Task Initialize_3_WhenAnyAsync(Vue_Groupe_List item)
        {
            await base.Initialize_3_WhenAnyAsync(item);
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Groupe_List item)
        {
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // Set once here from the current Identifiant: 0 gives true and any other value gives
            // false. Later changes to Identifiant do not update it.
            NewGroup = Identifiant == 0L;
        }

        public override Vue_Groupe_List ToNewEntitySpecifics(Vue_Groupe_List item)
        {
            // Mutates and returns the same item, which must not be null. With no Groupe selected,
            // it stores 0.
            item.Entreprise_Groupe = Groupe?.Identifiant ?? 0L;
            return item;
        }
    }
}
