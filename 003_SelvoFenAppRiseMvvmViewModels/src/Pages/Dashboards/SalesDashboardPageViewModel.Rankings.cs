/*
 * Holds the bindable state of a dashboard page view model in one part of a partial class. It
 * declares ranked lists under the Poids, Marge and UVC prefixes, where each ranking has an ItemTop
 * list and an ItemTop3Values Details list, and it adds CA and Poids figures. Every property
 * carries ReactiveUI.Fody's Reactive attribute, which weaves a setter that raises property-change
 * notification, so a view bound to these names updates when a new value is assigned. This part
 * declares only properties, with no logic.
 */
using SelvoFen.Entities;
using SelvoFen.Entities_Views;
using SelvoFen.Strings;
using NLog;
using ReactiveUI.Fody.Helpers;
using Splat;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Reactive.Linq;
using System.Security.AccessControl;
using System.Timers;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class SalesDashboardPageViewModel : ObservablePageViewModel
    {
        #region Propriétés 
        /// <summary>
        /// Notification fires only on assignment, so adding to or removing from an existing
        /// List&lt;T&gt; here raises nothing. A refreshed ranking must be assigned as a new list
        /// for a bound view to see it.
        /// </summary>
        [Reactive]
        public List<ItemTop3Values> Poids_TopFournisseursDetails {get; set;}

        /// <summary>
        /// The Marge and UVC groups each have eight ItemTop lists, and each one matches an
        /// ItemTop3Values Details list below it with the same suffix.
        /// </summary>
        [Reactive]
        public List<ItemTop> Marge_TopClients { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopGroupes { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopFamilles { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopMarques { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopSecteurs { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopRepresentants { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopArticles { get; set; }
        [Reactive]
        public List<ItemTop> Marge_TopFournisseurs { get; set; }

        [Reactive]
        public List<ItemTop3Values> Marge_TopClientsDetails { get; set; }

        [Reactive]
        public List<ItemTop3Values> Marge_TopGroupesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopFamillesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopMarquesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopSecteursDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopRepresentantsDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopArticlesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> Marge_TopFournisseursDetails { get; set; }

        [Reactive]
        public List<ItemTop> UVC_TopClients { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopGroupes { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopFamilles { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopMarques { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopSecteurs { get; set; }
        /// <summary>
        /// This name is singular, unlike UVC_TopRepresentantsDetails and Marge_TopRepresentants,
        /// and bindings must use it exactly as spelled.
        /// </summary>
        [Reactive]
        public List<ItemTop> UVC_TopRepresentant { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopArticles { get; set; }
        [Reactive]
        public List<ItemTop> UVC_TopFournisseurs { get; set; }

        [Reactive]
        public List<ItemTop3Values> UVC_TopClientsDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopGroupesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopFamillesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopMarquesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopSecteursDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopRepresentantsDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopArticlesDetails { get; set; }
        [Reactive]
        public List<ItemTop3Values> UVC_TopFournisseursDetails { get; set; }

        /// <summary>
        /// These CA figures are plain doubles that start at zero, so a view cannot tell an unset
        /// value from a real zero.
        /// </summary>
        [Reactive]
        public double CA_Value { get; set; }
        [Reactive]
        public double CA_Value_LastYear { get; set; }
        [Reactive]
        public double CA_Value_LastYearADate { get; set; }

        /// <summary>
        /// Each percentage block below groups a double, a Brush, an Atteint flag and usually a Hide
        /// flag under one suffix. They are separate properties, so whatever sets a percentage must
        /// also set its matching Brush and flags, or the view keeps the old colour or visibility.
        /// </summary>
        [Reactive]
        public double CA_Objectif { get; set; }
        [Reactive]
        public double CA_Pourcentage_Objectif { get; set; }
        [Reactive]
        public Brush CA_Percentage_Objectif_Brush { get; set; }
        [Reactive]
        public bool CA_Percentage_Objectif_Atteint { get; set; }
        [Reactive]
        public bool CA_Percentage_Objectif_Hide { get; set; }


        [Reactive]
        public double CA_Pourcentage_LastYear { get; set; }
        [Reactive]
        public Brush CA_Percentage_LastYear_Brush { get; set; }
        [Reactive]
        public bool CA_Percentage_LastYear_Atteint { get; set; }
        [Reactive]
        public bool CA_Percentage_LastYear_Hide { get; set; }

        [Reactive]
        public double CA_Pourcentage_Objectif_Prorata { get; set; }
        [Reactive]
        public Brush CA_Percentage_Objectif_Brush_Prorata { get; set; }
        [Reactive]
        public bool CA_Percentage_Objectif_Atteint_Prorata { get; set; }
        [Reactive]
        public bool CA_Percentage_Objectif_Hide_Prorata { get; set; }

        /// <summary>
        /// Unlike the other three percentage blocks, this prorata last-year block has no Hide flag.
        /// </summary>
        [Reactive]
        public double CA_Pourcentage_LastYear_Prorata { get; set; }
        [Reactive]
        public Brush CA_Percentage_LastYear_Brush_Prorata { get; set; }
        [Reactive]
        public bool CA_Percentage_LastYear_Atteint_Prorata { get; set; }

        /// <summary>
        /// Poids has only a current value and a last-year value here, with no objective or
        /// percentage properties.
        /// </summary>
        [Reactive]
        public double Poids_Value { get; set; }
        [Reactive]
        public double Poids_Value_LastYear { get; set; }
        #endregion
    }
}
