/*
 * Page over contract sales analysis detail with the same setup as the other stock pages:
 * DataContext bound to ViewModel, a virtual main grid, one child grid and a DataContextChange
 * subscription; its view model comes from the Ventes namespace although the page sits under
 * Stocks.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Ventes;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using ReactiveUI;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    public partial class Vue_Analyse_Detail_Contrat_Vente_ListPage : BaseCrudPage, IViewFor<Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel>
    {
        public Vue_Analyse_Detail_Contrat_Vente_ListPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

             InitializeWithVirtual(genericModuleControl.gridView, null, false);
            // The child grid shows customer order detail lines: client, order, its delivery date,
            // quantity and the Rupture column, all names taken from
            // Vue_Detail_Commande_Client_List.
            InitializeWithColumnsToShow(gridViewChildren, null, new List<string>
            {
                nameof(Entities_Lists.Vue_Detail_Commande_Client_List.MappedInformation_Client),
                nameof(Entities_Lists.Vue_Detail_Commande_Client_List.MappedInformation_Commande_Client),
                nameof(Entities_Lists.Vue_Detail_Commande_Client_List.MappedInformation_Date_Livraison_Commande_Client),
                nameof(Entities_Lists.Vue_Detail_Commande_Client_List.Quantite),
                nameof(Entities_Lists.Vue_Detail_Commande_Client_List.Rupture),
            }, true);

            // Subscribed after grid setup so DataContextChange never runs before the grids are
            // initialised.
            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (Vue_Analyse_Detail_Contrat_Vente_ListPageViewModel)value; }
        }
    }
}
