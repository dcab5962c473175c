using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using SelvoFen.Attributes;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Services.ByPassService_WithReturn_Keys;
using SelvoFen.Strings;
using Telerik.Windows.Data;
using System.Windows;
using System.Reactive.Linq;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Formation_DemandeursItemViewModel : ObservableItemViewModel<Vue_Formation_Demandeurs_List,
                                          Formation_Demandeurs>
    {
        #region Constructors and InitializeAsync override
        public Formation_DemandeursItemViewModel() : base()
        {
            EndConstructor();
        }

        public Formation_DemandeursItemViewModel(Vue_Formation_Demandeurs_List item)
            : base(item)
        {
            EndConstructor();
        }
        #endregion Constructors and InitializeAsync override

        #region Properties

        [Reactive]
        public long Identifiant { get; set; }

        [Reactive]
        public long Formation { get; set; }

        [Reactive]
        public long Salarie { get; set; }

        [Reactive]
        public DateTime? Date_Demande { get; set; }
        #endregion Properties

        #region Other properties

        /// <summary>
        /// Resolved on every read from the bypass service, keyed by Formation (the key FormationEditItemViewModel registers itself under). It yields
        /// the parent training edit view model that Initialize_4 writes to.
        /// </summary>
        public FormationEditItemViewModel myFormation => ByPassService_WithReturn.Current.Get<FormationEditItemViewModel>(ByPassService_WithReturn_Keys.Formation);
        #endregion Other properties

        #region FK Properties

        [Reactive]
        [Hide]
        public Vue_Salarie_List Demandeur { get; set; }

        [Reactive]
        [Hide]
        public List<Vue_Salarie_List> List_Salaries { get; set; }
        #endregion FK Properties

        #region InitializeAsync override methods
        public override async Task Initialize_0_LoadListsAsync()
        {
            // Inherited Initialization and loading of all DS in the VM where the [FK] attribute is used in the Entity
            await base.Initialize_0_LoadListsAsync();

            // Main entity object
            AddLoadListTask(async () =>
            {
                // Salarie
                var liste_Salarie_List = await DataAccessService.Current.SalarieDataStore.GetViewItemsAsync();
                // Keeps only employees whose Parti flag is false, sorted by Nom for the selector.
                List_Salaries = liste_Salarie_List.Where(s => s.Parti == false).OrderBy(s => s.Nom).ToList();
            });
        }

        public override async Task Initialize_1_FKAsync(Vue_Formation_Demandeurs_List? item)
        {
            // Inherited Initialization of all FK in the VM where the [FK] attribute is used in the Entity
            await base.Initialize_1_FKAsync(item);

            Demandeur = List_Salaries.FirstOrDefault(x => x.Identifiant == (item?.Salarie ?? 0));
            if (Demandeur == null && (item?.Salarie ?? 0) == 0)
                Demandeur = List_Salaries.FirstOrDefault(x => x.Identifiant == ShellViewModel.Current.ConnectedUser?.Salarie);

            // The list holds only employees still on staff, so a requester who has left is missing
            // from it. Their record is then fetched on its own and appended, so the selector can
            // still show them.
            if (Demandeur == null && item?.Salarie is not null)
            {
                // Salarie can be deleted in the database
                var salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(item?.Salarie);
                if (salarie != null)
                {
                    // Appending keeps the fallback record in the same list the selector binds to.
                    // Otherwise Demandeur would point at an item outside the list.
                    List_Salaries.Add(salarie);
                    Demandeur = List_Salaries.FirstOrDefault(x => x.Identifiant == item?.Salarie);
                }
            }
        }

        public override async Task Initialize_2_NNAsync(Vue_Formation_Demandeurs_List item)
        {
            // Inherited Initialization of all NN&Collections props in the VM where the [NLHAuto] attribute is used in the Entity
            await base.Initialize_2_NNAsync(item);
        }

        /// <summary>
        /// Runs after the lists and FK values are set, so the subscription's first emission
        /// reflects the loaded requester.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Formation_Demandeurs_List? item)
        {
            // Inherited Initialize_xxx_WhenAnyAsync for the FK of the child entities
            await base.Initialize_3_WhenAnyAsync(item);

            // OneWay : FK.Parent
            this.WhenAnyValue(x => x.Demandeur).Subscribe(x => { Salarie = x is not null ? Demandeur!.Identifiant : 0; });
        }

        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Formation_Demandeurs_List item)
        {
            // Initialization of FromEntitySpecifics in the VM in the VM
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
            // The parent Formation shows the date of its first Demandeur that has one; with no
            // parent registered there is nothing to copy to.
            var formation = myFormation;
            if (formation is not null)
                formation.Date_Demande = formation.Formation_Demandeurs?.Any(fd => fd.Date_Demande!=null) == true ? formation.Formation_Demandeurs?.FirstOrDefault(fd => fd.Date_Demande != null)?.Date_Demande : null;
        }

        public override Vue_Formation_Demandeurs_List ToNewEntitySpecifics(Vue_Formation_Demandeurs_List item)
        {
            // With no requester selected the new entity gets Salarie 0, matching the value the
            // subscription writes.
            item.Salarie = Demandeur?.Identifiant ?? 0;
            return item;
        }
        #endregion InitializeAsync override methods
    }
}
