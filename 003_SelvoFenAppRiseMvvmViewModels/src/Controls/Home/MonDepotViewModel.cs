/*
 * Loads the depot list and chooses the initial depot. Every non-null selection is copied into
 * ShellViewModel.Current.SelectedDepot. The subscription is registered before Depot is first
 * assigned, so the initial choice also reaches the shell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home
{
    public class MonDepotViewModel : ObservableViewModel
    {
        [Reactive]
        public Vue_Depot_List Depot
        {
            get;
            set;
        }

        [Reactive]
        public List<Vue_Depot_List> List_Depot
        {
            get;
            set;
        }

        public MonDepotViewModel() : base()
        {
            EndConstructor();
        }

        public override async Task SomeStuffToDoBeforeEndLoaded()
        {
            // All depot view items are fetched once and kept as the list the selector is bound to.
            List_Depot = (await DataAccessService.Current.DepotDataStore.GetViewItemsAsync()).ToList();

            this.WhenAnyValue(x => x.Depot).Subscribe(x => { if (x != null) ShellViewModel.Current.SelectedDepot = x; });
            // The first choice is the depot whose id matches the connected user's Depot. With no
            // connected user, no depot matches here.
            Depot = List_Depot.Where(x => x.Identifiant == ShellViewModel.Current.ConnectedUser?.Depot).FirstOrDefault();
            if (Depot == null)
            {
                // If there is no match, the depot flagged IsDefault is used. If none is flagged,
                // the fallback is a Libelle comparison; if nothing matches that either, Depot
                // stays null and the shell keeps its current SelectedDepot.
                Depot = List_Depot.Where(x => x.IsDefault).FirstOrDefault();
                if (Depot == null)
                    Depot = List_Depot.Where(x => x.Libelle == "SEPAL").FirstOrDefault();
            }
        }

        protected override void InitializeMoreCommands()
        {
        }
    }
}
