using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks the reception details of one sample order line: batch number, best-before date,
    /// quantity in UVC and reception address. The opener creates the batch and the pallet from
    /// them once Result is true.
    /// </summary>
    public class AskReceptionEchantillonWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public Vue_Detail_Commande_Fournisseur_List Detail { get; set; }

        [Reactive]
        public string Lot { get; set; }

        [Reactive]
        public DateTime DLUO { get; set; }

        [Reactive]
        public double? Qte_UVC { get; set; }

        [Reactive]
        public Vue_Adresse_Depot_List AdresseDepot_Reception { get; set; }

        [Reactive]
        public List<Vue_Adresse_Depot_List> List_Adresse_Depot { get; set; }

        #endregion Properties

        #region Constructors

        public AskReceptionEchantillonWindowViewModel(string title, Vue_Detail_Commande_Fournisseur_List detail) : base(title)
        {
            Detail = detail;
            Lot = string.Empty;
            // The best-before date starts at today plus the article's shelf life in days, and the
            // quantity at what is left to receive on the line.
            DLUO = DateTime.Today.AddDays(detail?.DLUO ?? 0);
            Qte_UVC = detail?.Qte_A_Receptionner;
            List_Adresse_Depot = new List<Vue_Adresse_Depot_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () => List_Adresse_Depot = (await DataAccessService.Current.Adresse_DepotDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Adresse_Depot_List>());
        }

        #endregion Override Methods
    }
}
