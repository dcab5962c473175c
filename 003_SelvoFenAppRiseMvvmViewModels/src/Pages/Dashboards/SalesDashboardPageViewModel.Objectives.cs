/*
 * Holds the dashboard's objective and comparison figures as reactive properties of the partial
 * view model, with no logic of its own. Each property has ReactiveUI.Fody's [Reactive] attribute,
 * so its woven setter raises a property-changed notification only when the new value differs.
 * Bindings and WhenAnyValue pipelines elsewhere in the class can then react to those changes.
 * Figures are grouped by prefix into percentage sets: a double, a Brush, an Atteint flag and, for
 * most sets, a Hide flag, with each set repeated under a _Prorata suffix. Every value keeps its
 * default (0, false or null) until other code assigns it.
 */
using System;
using System.Windows.Media;
using ReactiveUI.Fody.Helpers;
using DynamicData;
using ReactiveUI;
using System.Reactive.Linq;
using FontAwesome.WPF;
using Splat;
using System.Windows.Controls;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using System.Windows.Threading;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Dashboards
{
    public partial class SalesDashboardPageViewModel : ObservablePageViewModel
    {
        /// <summary>
        /// The Poids group starts with a last-year-to-date value and an objective, followed by four
        /// percentage sets. In these names the double uses "Pourcentage" while the Brush and flags
        /// use "Percentage", so bindings must copy each name exactly.
        /// </summary>
        [Reactive]
        public double Poids_Value_LastYearADate { get; set; }
        [Reactive]
        public double Poids_Objectif { get; set; }
        [Reactive]
        public double Poids_Pourcentage_Objectif { get; set; }
        [Reactive]
        public Brush Poids_Percentage_Objectif_Brush { get; set; }
        [Reactive]
        public bool Poids_Percentage_Objectif_Atteint { get; set; }
        [Reactive]
        public bool Poids_Percentage_Objectif_Hide { get; set; }
        [Reactive]
        public double Poids_Pourcentage_LastYear { get; set; }
        [Reactive]
        public Brush Poids_Percentage_LastYear_Brush { get; set; }
        [Reactive]
        public bool Poids_Percentage_LastYear_Atteint { get; set; }
        [Reactive]
        public bool Poids_Percentage_LastYear_Hide { get; set; }
        /// <summary>
        /// The prorata sets are separate properties, not a mode of the plain ones, so both can hold
        /// values at the same time.
        /// </summary>
        [Reactive]
        public double Poids_Pourcentage_Objectif_Prorata { get; set; }
        [Reactive]
        public Brush Poids_Percentage_Objectif_Brush_Prorata { get; set; }
        [Reactive]
        public bool Poids_Percentage_Objectif_Atteint_Prorata { get; set; }
        [Reactive]
        public bool Poids_Percentage_Objectif_Hide_Prorata { get; set; }
        [Reactive]
        public double Poids_Pourcentage_LastYear_Prorata { get; set; }
        [Reactive]
        public Brush Poids_Percentage_LastYear_Brush_Prorata { get; set; }
        [Reactive]
        public bool Poids_Percentage_LastYear_Atteint_Prorata { get; set; }
        [Reactive]
        public bool Poids_Percentage_LastYear_Hide_Prorata { get; set; }
        /// <summary>
        /// The Marge group follows the same layout as Poids but starts with four base figures:
        /// current value, last year, last year to date and objective.
        /// </summary>
        [Reactive]
        public double Marge_Value { get; set; }
        [Reactive]
        public double Marge_Value_LastYear { get; set; }
        [Reactive]
        public double Marge_Value_LastYearADate { get; set; }
        [Reactive]
        public double Marge_Objectif { get; set; }
        [Reactive]
        public double Marge_Pourcentage_Objectif { get; set; }
        [Reactive]
        public Brush Marge_Percentage_Objectif_Brush { get; set; }
        [Reactive]
        public bool Marge_Percentage_Objectif_Atteint { get; set; }
        [Reactive]
        public bool Marge_Percentage_Objectif_Hide { get; set; }
        [Reactive]
        public double Marge_Pourcentage_LastYear { get; set; }
        [Reactive]
        public Brush Marge_Percentage_LastYear_Brush { get; set; }
        [Reactive]
        public bool Marge_Percentage_LastYear_Atteint { get; set; }
        [Reactive]
        public bool Marge_Percentage_LastYear_Hide { get; set; }
        [Reactive]
        public double Marge_Pourcentage_Objectif_Prorata { get; set; }
        [Reactive]
        public Brush Marge_Percentage_Objectif_Brush_Prorata { get; set; }
        [Reactive]
        public bool Marge_Percentage_Objectif_Atteint_Prorata { get; set; }
        [Reactive]
        public bool Marge_Percentage_Objectif_Hide_Prorata { get; set; }
        [Reactive]
        public double Marge_Pourcentage_LastYear_Prorata { get; set; }
        [Reactive]
        public Brush Marge_Percentage_LastYear_Brush_Prorata { get; set; }
        [Reactive]
        public bool Marge_Percentage_LastYear_Atteint_Prorata { get; set; }
        [Reactive]
        public bool Marge_Percentage_LastYear_Hide_Prorata { get; set; }


        /// <summary>
        /// The UVC group holds three base values and only last-year percentage sets; its prorata
        /// set has a Brush and an Atteint flag but no Hide flag.
        /// </summary>
        [Reactive]
        public double UVC_Value { get; set; }
        [Reactive]
        public double UVC_Value_LastYear { get; set; }
        [Reactive]
        public double UVC_Value_LastYearADate { get; set; }
        [Reactive]
        public double UVC_Pourcentage_LastYear { get; set; }
        [Reactive]
        public Brush UVC_Percentage_LastYear_Brush { get; set; }
        [Reactive]
        public bool UVC_Percentage_LastYear_Atteint { get; set; }
        [Reactive]
        public bool UVC_Percentage_LastYear_Hide { get; set; }
        [Reactive]
        public double UVC_Pourcentage_LastYear_Prorata { get; set; }
        [Reactive]
        public Brush UVC_Percentage_LastYear_Brush_Prorata { get; set; }
        [Reactive]
        public bool UVC_Percentage_LastYear_Atteint_Prorata { get; set; }

        /// <summary>
        /// DateAnalyse is non-nullable, so before it is assigned it reads DateTime.MinValue, not
        /// null. The two DateLastFacture properties are nullable and can hold no value.
        /// </summary>
        [Reactive]
        public DateTime DateAnalyse { get; set; }
        [Reactive]
        public DateTime? DateLastFacture { get; set; }
        [Reactive]
        public DateTime? DateLastFactureToShow { get; set; }
        /// <summary>
        /// MoisAAfficher starts as null, so text bound to it shows nothing until it is set.
        /// </summary>
        [Reactive]
        public string MoisAAfficher { get; set; }
        /// <summary>
        /// Both prorata values are plain doubles that start at 0, and no range is enforced on them
        /// here.
        /// </summary>
        [Reactive]
        public double Prorata { get; set; }
        [Reactive]
        public double ProrataDuMois { get; set; }

        /// <summary>
        /// Because the setter notifies only on an actual change, setting SomethingChange to true
        /// twice in a row raises a single notification.
        /// </summary>
        [Reactive]
        public bool SomethingChange { get; set; }
        [Reactive]
        public double PourcentageVisitesClient { get; set; }
        [Reactive]
        public Brush PourcentageVisitesClient_Brush { get; set; }
        /// <summary>
        /// These mode flags all start false, and toggling any of them raises a notification that
        /// observers elsewhere in the class can use to recompute.
        /// </summary>
        [Reactive]
        public bool ObjectifAuProrata { get; set; }
        [Reactive]
        public bool ModeCalculMensuel { get; set; }
        [Reactive]
        public bool OrderAscending { get; set; }
        [Reactive]
        public bool OrderByMontant { get; set; }
        [Reactive]
        public bool MOM { get; set; }
    }
}
