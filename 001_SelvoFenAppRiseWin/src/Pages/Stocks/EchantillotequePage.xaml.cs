/*
 * Page with a main grid and four child grids over internal movement data; its constructor sets up
 * each grid through BaseCrudPage helpers, then hands every ViewModel value to DataContextChange.
 * Order matters here: InitializeComponent must run first so the named grids exist, the DataContext
 * binding is subscribed before the DataContextChange subscription, and all grid setup finishes
 * before the first DataContextChange call.
 */
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Stocks;
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using ReactiveUI;
using System;
using System.Collections.Generic;

namespace SelvoFen.App.Rise.Win.Pages.Stocks
{
    public partial class EchantillotequePage : BaseCrudPage, IViewFor<EchantillotequePageViewModel>
    {
        public EchantillotequePage()
        {
            InitializeComponent();

            this.WhenAnyValue(x => x.ViewModel)
                .BindTo(this, x => x.DataContext);

            // The main grid goes through the virtual variant with false as its last flag, unlike
            // the child grids below, which pass true.
            InitializeWithVirtual(genericModuleControl.gridView, null, false);
            // The movements grid lists both sides of each movement: type, IN and OUT depot and
            // address, quantity, entry date and employee; nameof keeps these names checked against
            // Vue_Mouvement_Interne_List at compile time.
            InitializeWithColumnsToShow(gridViewChildrenDeplacements, null, new List<string>
            {
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Type_Mouvement_Interne),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Depot_IN),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Depot_OUT),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Adresse_Depot_IN),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Adresse_Depot_OUT),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Quantite),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Date_Saisie),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Salarie_Saisie),
            }, true);
            // The incoming grid keeps only the IN side and adds Palette_IN in place of the OUT
            // columns.
            InitializeWithColumnsToShow(gridViewChildrenIn, null, new List<string>
            {
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Type_Mouvement_Interne),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Depot_IN),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Palette_IN),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Adresse_Depot_IN),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Quantite),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Date_Saisie),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Salarie_Saisie),
            }, true);
            // The outgoing grid mirrors the incoming one with the OUT depot, palette and address.
            InitializeWithColumnsToShow(gridViewChildrenOut, null, new List<string>
            {
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Type_Mouvement_Interne),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Depot_OUT),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Palette_OUT),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Adresse_Depot_OUT),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Quantite),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.Date_Saisie),
                nameof(Entities_Lists.Vue_Mouvement_Interne_List.MappedInformation_Salarie_Saisie),
            }, true);
            // The preparations grid is set up without a column list, through the plain Initialize
            // call.
            Initialize(gridViewChildrenPreparations, null, true);

            this.WhenAnyValue(x => x.ViewModel)
                .Subscribe(x =>
                {
                    DataContextChange(x);
                });
        }

        public EchantillotequePageViewModel ViewModel { get; set; }

        object IViewFor.ViewModel
        {
            get { return ViewModel; }
            set { ViewModel = (EchantillotequePageViewModel)value; }
        }
    }
}
