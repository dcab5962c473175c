/*
 * Lots page whose constructor binds the ViewModel to DataContext, sets up the main grid and a
 * palette child grid with a fixed column list, then forwards each ViewModel value to
 * DataContextChange.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.Entities;
using ReactiveUI;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    public partial class LotsPage : BaseCrudPage, IViewFor<LotsPageViewModel>
    {
        public LotsPage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            InitializeWithVirtual(genericModuleControl.gridView, null, false);
            // Column names mix Vue_Palette_List and Palette members through nameof, plus the
            // literal Quantite_Restante_Colis, which the compiler does not check, so renaming that
            // property must be mirrored here by hand; the list order is the order handed to the
            // base helper.
            InitializeWithColumnsToShow(gridViewChildren, null, new List<string>
            {
                nameof(Entities_Lists.Vue_Palette_List.MappedInformation_Depot),
                nameof(Entities.Palette.Numero),
                nameof(Entities_Lists.Vue_Palette_List.Quantite_Restante),
                "Quantite_Restante_Colis",
                nameof(Entities_Lists.Vue_Palette_List.MappedInformation_Adresse_Depot),
                nameof(Entities_Lists.Vue_Palette_List.MappedInformation_Lot),
                nameof(Entities_Lists.Vue_Palette_List.MappedInformation_DLUO_Lot),
                nameof(Entities.Palette.Bloque),
                nameof(Entities.Palette.Commentaire_Blocage),
                nameof(Entities.Palette.Date_Reception),
                nameof(Entities_Lists.Vue_Palette_List.MappedInformation_Commande_Fournisseur),
                nameof(Entities.Palette.Prix_Unitaire),
            }, true);

            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public LotsPageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (LotsPageViewModel)value; }
        }
    }
}
