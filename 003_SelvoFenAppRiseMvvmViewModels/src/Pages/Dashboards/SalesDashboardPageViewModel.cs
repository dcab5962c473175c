/*
 * Holds the state a sales dashboard page binds to: monthly value series, grouped ItemTop lists
 * with their detail rows, and filter lists with their current selections. Every property is marked
 * [Reactive], so ReactiveUI.Fody raises a change notification whenever a property is assigned a
 * new value. The constructor sets DateAnalyse to today and watches it, so each later change of
 * that date reruns GenerateDatas. Initialize runs GenerateDatas once, after the base
 * initialization has finished. Views see new figures when a list is replaced, not when it is
 * edited in place.
 */
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Views;
using SelvoFen.Entities;
using SelvoFen.Strings;
using SelvoFen.App.Rise.Mvvm.ViewModels.Pages;
using Splat;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Printing;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using Control = System.Windows.Controls.Control;
using Rect = System.Windows.Rect;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Telerik.Windows.Data;
using System.Reactive.Disposables;
using DynamicData;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class SalesDashboardPageViewModel : ObservablePageViewModel
    {
        #region Properties



        #region GRaphique CA

        /// <summary>
        /// Series of MonthValue entries for the charts. Like every List property here, adding to or
        /// removing from it raises no notification, so code that refreshes a chart must assign a
        /// new list for bindings to update.
        /// </summary>
        [Reactive] public List<MonthValue> Values_CA { get; set; }


        [Reactive] public List<MonthValue> Values_Poids { get; set; }

        [Reactive] public List<MonthValue> Values_Marge { get; set; }

        [Reactive] public List<MonthValue> Values_UVC { get; set; }

        /// <summary>
        /// ItemTop lists, one per grouping. The matching Details properties below hold
        /// ItemTop3Values rows for the same groupings, so both must be reassigned to keep them in
        /// step.
        /// </summary>
        [Reactive] public List<ItemTop> CA_TopClients { get; set; }
        [Reactive] public List<ItemTop> CA_TopGroupes { get; set; }
        [Reactive] public List<ItemTop> CA_TopFamilles { get; set; }
        [Reactive] public List<ItemTop> CA_TopMarques { get; set; }
        [Reactive] public List<ItemTop> CA_TopSecteurs { get; set; }
        [Reactive] public List<ItemTop> CA_TopRepresentant { get; set; }
        [Reactive] public List<ItemTop> CA_TopArticles { get; set; }
        [Reactive] public List<ItemTop> CA_TopFournisseurs { get; set; }

        /// <summary>
        /// Detail rows for each grouping, typed as ItemTop3Values. They are separate properties
        /// from the top lists above and are not refreshed along with them.
        /// </summary>
        [Reactive] public List<ItemTop3Values> CA_TopClientsDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopGroupesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopFamillesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopMarquesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopSecteursDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopRepresentantsDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopArticlesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> CA_TopFournisseursDetails { get; set; }

        #endregion

        #region GRaphique Poids

        /// <summary>
        /// Same layout as the CA_ groups above: ItemTop lists and ItemTop3Values detail lists, here
        /// for Poids.
        /// </summary>
        [Reactive] public List<ItemTop> Poids_TopClients { get; set; }
        [Reactive] public List<ItemTop> Poids_TopGroupes { get; set; }
        [Reactive] public List<ItemTop> Poids_TopFamilles { get; set; }
        [Reactive] public List<ItemTop> Poids_TopMarques { get; set; }
        [Reactive] public List<ItemTop> Poids_TopSecteurs { get; set; }
        [Reactive] public List<ItemTop> Poids_TopRepresentants { get; set; }
        [Reactive] public List<ItemTop> Poids_TopArticles { get; set; }
        [Reactive] public List<ItemTop> Poids_TopFournisseurs { get; set; }

        [Reactive] public List<ItemTop3Values> Poids_TopClientsDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopGroupesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopFamillesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopMarquesDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopSecteursDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopRepresentantsDetails { get; set; }
        [Reactive] public List<ItemTop3Values> Poids_TopArticlesDetails { get; set; }

        #endregion

        #endregion

        #region Filters properties

        /// <summary>
        /// DateDebut is a plain DateTime, so it holds the type's default until assigned. The two
        /// nullable dates next to it can stay null and must be checked before use.
        /// </summary>
        [Reactive] public System.DateTime DateDebut { get; set; }
        [Reactive] public Nullable<DateTime> DateDebut_Precedent { get; set; }
        [Reactive] public Nullable<DateTime> DateDebut_HierATheMemeHeure { get; set; }
        [Reactive] public string TextualDeltaDate { get; set; }
        [Reactive] public double Val_Rotation { get; set; }
        [Reactive] public double Val_Rotation_M1 { get; set; }
        /// <summary>
        /// The up and down flags both start false, so neither state is shown until code sets one.
        /// Val_Rotation_Color starts null.
        /// </summary>
        [Reactive] public bool Val_Rotation_UP { get; set; } = false;
        [Reactive] public bool Val_Rotation_Down { get; set; } = false;
        [Reactive] public System.Windows.Media.Brush Val_Rotation_Color { get; set; }

        /// <summary>
        /// All four day-level flags start false.
        /// </summary>
        [Reactive] public bool IsAtDayLevel { get; set; } = false;
        [Reactive] public bool IsAtDayLevel_M1 { get; set; } = false;
        [Reactive] public bool IsAtDayLevel_J1 { get; set; } = false;
        [Reactive] public bool IsAtDayLevelWithoutFilters { get; set; } = false;

        /// <summary>
        /// Each filter pairs a source list with a single nullable selection. The exception is
        /// articles, which take several selections through SelectedArticles.
        /// </summary>
        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Salarie_List>? Vendeurs { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Salarie_List? SelectedVendeur { get; set; }
        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Secteur_List>? Secteurs { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Secteur_List? SelectedSecteur { get; set; }
        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Famille_List>? Familles { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Famille_List? SelectedFamille { get; set; }
        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Marque_List>? Marques { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Marque_List? SelectedMarque { get; set; }
        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Article_List>? Articles { get; set; }
        [Reactive] public ObservableCollection<SelvoFen.Entities_Lists.Vue_Article_List>? SelectedArticles { get; set; }

        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Client_List>? Clients { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Client_List? SelectedClient { get; set; }

        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Client_List>? ClientGroupes { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Client_List? SelectedClientGroupe { get; set; }

        [Reactive] public List<SelvoFen.Entities_Lists.Vue_Fournisseur_List>? Fournisseurs { get; set; }
        [Reactive] public SelvoFen.Entities_Lists.Vue_Fournisseur_List? SelectedFournisseur { get; set; }
        /// <summary>
        /// Each tuple holds a string followed by three doubles. Unlike the filter lists, this
        /// property is not declared nullable.
        /// </summary>
        [Reactive] public List<Tuple<string,double,double,double>> CA_RegionalesClients { get; set; }

        
   
        #endregion

        #region Constructors

        /// <summary>
        /// Analyses the current year, and again each date DateAnalyse is set to.
        /// </summary>
        public SalesDashboardPageViewModel() : base("TDB Ventes")
        {
            // Assigned before the subscription below is made, so this first value does not trigger
            // GenerateDatas from within the constructor.
            DateAnalyse = DateTime.Today;
            // Created here so SelectedArticles is not null at start and a multi-selection control
            // can add to it directly. Being an ObservableCollection, its item changes raise
            // collection notifications, unlike the List properties.
            SelectedArticles = new ObservableCollection<SelvoFen.Entities_Lists.Vue_Article_List>();
            // WhenAnyValue emits the current value as soon as it is subscribed, and Skip(1) drops
            // that emission so the initial load happens once, in Initialize. Each later change of
            // DateAnalyse starts GenerateDatas without the setter waiting for it to finish.
            this.WhenAnyValue(x => x.DateAnalyse).Skip(1).Subscribe(async x => await GenerateDatas());

            EndConstructor();
        }

        #endregion

        protected override async System.Threading.Tasks.Task Initialize()
        {
            // Base initialization is awaited first so whatever it prepares is in place before
            // GenerateDatas runs. This call supplies the first load that Skip(1) in the
            // constructor leaves out.
            await base.Initialize();
            await GenerateDatas();
        }


    }
}
