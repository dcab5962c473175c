/*
 * A view model that loads a client's sales contract lines as selectable items and shows them,
 * filtered by depot when one is set. The constructor fills List_All before LoadList derives List
 * from it. RefreshFiltersAsync only changes Depot from the current selection, so List is unchanged
 * until LoadList runs again.
 */
using SelvoFen.App.Rise.Mvvm.Extensions;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Selectable;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Extensions;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Import_Commande_ClientViewModel : ObservableViewModel
    {
        /// <summary>
        /// Keeps the depot passed in, so Depot can go back to it once nothing is selected.
        /// </summary>
        private long? depot_init;

        [Reactive] public bool Result { get; set; } = false;
        [Reactive] public long? Depot { get; set; } = null;
        [Reactive] public DateTime? Date_Commande { get; set; } = null;

        [Reactive] public BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>> List { get; set; }
        [Reactive] public BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>> List_All { get; set; }

        /// <summary>
        /// Lists the lines of the client's sales contracts that run on the order date, are not
        /// archived and have quantity left (or no quantity limit); with a depot given, only that
        /// depot's lines are shown.
        /// </summary>
        public Import_Commande_ClientViewModel(Tuple<Vue_Client_List, long?, DateTime?> param) : base()
        {
            depot_init = param?.Item2;
            Depot = param?.Item2;
            Date_Commande = param?.Item3;
            List_All = new BindingList<SelectableObject<Vue_Detail_Contrat_Vente_List_Light>>();
            // Wait blocks the constructor until List_All is filled, so LoadList below filters the
            // loaded lines and not the empty list.
            Task.Run(async () =>
            {
                // With no client given, the lines are requested for identifier 0.
                var details = await DataAccessService.Current.Detail_Contrat_VenteDataStore.GetItemsOfClientAsync(param?.Item1?.Identifiant ?? 0);
                // Date_Fin.AddDays(1) makes the end date inclusive for the whole day.
                List_All = (details ?? new List<Vue_Detail_Contrat_Vente_List_Light>())
                    .Where(x => !x.Archive && x.MappedInformation_Contrat_Vente_Date_Debut <= Date_Commande && x.MappedInformation_Contrat_Vente_Date_Fin?.AddDays(1) > Date_Commande
                                && (x.Quantite.GetValueOrDefault() == 0 || x.Qte_Restante > 0))
                    .Select(x => new SelectableObject<Vue_Detail_Contrat_Vente_List_Light>(x))
                    .AsBindingList();
            }).Wait();
            LoadList();
            EndConstructor();
        }

        public async Task RefreshFiltersAsync()
        {
            await Task.Delay(0);

            // The query is lazy and is run again by both Any and First.
            var selecteds = List.Where(x => x.Selected);

            if (selecteds.Any())
            {
                // A depot already set is kept; only a null Depot takes the first selected line's
                // depot, e.g. null with first line in depot 5 gives 5, while 3 stays 3.
                Depot = Depot ?? selecteds.First().Item.MappedInformation_Contrat_Vente_Depot_Identifiant ?? null;
            }
            else
            {
                Depot = depot_init;
            }
        }

        public void LoadList()
        {
            if (Depot != null)
            {
                // The filtered list holds the same item objects as List_All, so selections made
                // through it show in List_All too.
                List = List_All.Where(y => y.Item.MappedInformation_Contrat_Vente_Depot_Identifiant == Depot).AsBindingList();
            }
            else
            {
                // With no depot, List is the very same instance as List_All.
                List = List_All;
            }
        }
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
