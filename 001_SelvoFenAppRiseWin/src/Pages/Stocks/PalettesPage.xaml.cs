/*
 * Code-behind for a WPF page that shows a main grid and four child grids. The constructor loads
 * the XAML and ties the view model to DataContext. It then hands each grid to a setup method from
 * BaseCrudPage, some with their own list of column names, and finally forwards each view model
 * value to DataContextChange.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows.Controls;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using ReactiveUI;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    /// <summary>
    /// Interaction logic for PalettesPage.xaml
    /// </summary>
    public partial class PalettesPage : BaseCrudPage, IViewFor<PalettesPageViewModel>
    {
        public PalettesPage()
        {
            // Must run first, because the named grids used below are created by the XAML load and
            // are null before it.
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            InitializeWithVirtual(genericModuleControl.gridView);
           
            // The movements grid lists both IN and OUT depot and address columns, while the two
            // grids after it each keep only one direction plus that direction's pallet column.
            InitializeWithColumnsToShow(gridViewChildrenDeplacements, columnsToShow:new List<string>()
            {
                "MappedInformation_Type_Mouvement_Interne",
                "MappedInformation_Depot_IN",
                "MappedInformation_Depot_OUT",
                "MappedInformation_Adresse_Depot_IN",
                "MappedInformation_Adresse_Depot_OUT",
                "Quantite",
                "Date_Saisie",
                "MappedInformation_Salarie_Saisie",
            });
            
            InitializeWithColumnsToShow(gridViewChildrenIn, columnsToShow:new List<string>()
            {
                "MappedInformation_Type_Mouvement_Interne",
                "MappedInformation_Depot_IN",
                "MappedInformation_Palette_IN",
                "MappedInformation_Adresse_Depot_IN",
                "Quantite",
                "Date_Saisie",
                "MappedInformation_Salarie_Saisie",
            });
            
            InitializeWithColumnsToShow(gridViewChildrenOut, columnsToShow:new List<string>()
            {
                "MappedInformation_Type_Mouvement_Interne",
                "MappedInformation_Depot_OUT",
                "MappedInformation_Palette_OUT",
                "MappedInformation_Adresse_Depot_OUT",
                "Quantite",
                "Date_Saisie",
                "MappedInformation_Salarie_Saisie",
            });
            
            
            // Unlike the three grids above, this one gets no column list.
            Initialize(gridViewChildrenPreparations);

            this.WhenAnyValue(x => x.ViewModel).Subscribe(x => DataContextChange(x));
        }

        #region DataContextIntegration

        public PalettesPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // A non-null value of another type throws InvalidCastException here, while null passes
            // through.
            set => ViewModel = (PalettesPageViewModel)value;
        }

        #endregion
        
 }
 
}
