/*
 * Holds the state for a quality-indicator page: one selected date plus fourteen chart view models,
 * each exposed as a ReactiveUI.Fody `[Reactive]` property so every assignment raises a change
 * notification to bound views. `OnSelectedDateChanged` copies a new date into `DateDepart` of the
 * twelve gauge charts, one after another. The two remaining charts are left untouched by that
 * method. All chart instances must already be assigned before the method runs, since it
 * dereferences each one without a check.
 */
#region Using_Directives

using System;
using SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Charts;
using SelvoFen.Helpers;
using ReactiveUI.Fody.Helpers;

#endregion

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.Qualite
{
    public class IndicatorPageViewModel : ObservablePageViewModel
    {
        #region Properties

        /// <summary>
        /// The date the gauge charts are filtered from. Setting it raises a change notification,
        /// but this class does not itself call `OnSelectedDateChanged`.
        /// </summary>
        [Reactive] public DateTime SelectedDate { get; set; }

        /// <summary>
        /// Each gauge property may be replaced at any time. `OnSelectedDateChanged` reads the
        /// current instance, so a replacement gets later dates but not the one already set.
        /// </summary>
        [Reactive]
        public Reclamations_Imputation_ADV_RHD_JaugeChartViewModel Reclamations_Imputation_ADV_RHD_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Imputation_ADV_RHD_Interne_JaugeChartViewModel Reclamations_Imputation_ADV_RHD_Interne_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Imputation_ADV_INDUS_JaugeChartViewModel Reclamations_Imputation_ADV_INDUS_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Imputation_ADV_INDUS_Interne_JaugeChartViewModel Reclamations_Imputation_ADV_INDUS_Interne_JaugeChartViewModel { get; set; }

        /// <summary>
        /// The property name contains "Imputation" but its type name does not; bindings and
        /// `OnSelectedDateChanged` must use the property name.
        /// </summary>
        [Reactive] public Reclamations_Entrepot_JaugeChartViewModel Reclamations_Imputation_Entrepot_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Entrepot_Picking_JaugeChartViewModel Reclamations_Imputation_Entrepot_Picking_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Transport_JaugeChartViewModel Reclamations_Imputation_Transport_JaugeChartViewModel { get; set; }

        [Reactive]
        public Reclamations_Fournisseur_JaugeChartViewModel Reclamations_Imputation_Fournisseur_JaugeChartViewModel { get; set; }

        [Reactive]
        public Qualite_Cree_Client_JaugeChartViewModel Qualite_Cree_Client_JaugeChartViewModel { get; set; }

        [Reactive] public Qualite_Clos_Client_JaugeChartViewModel Qualite_Clos_Client_JaugeChartViewModel { get; set; }

        [Reactive] public Qualite_Corps_Etrangers_JaugeChartViewModel Qualite_Corps_Etrangers_JaugeChartViewModel { get; set; }

        [Reactive] public Qualite_Criticite_JaugeChartViewModel Qualite_Criticite_JaugeChartViewModel { get; set; }

        /// <summary>
        /// These two charts are not gauges, and `OnSelectedDateChanged` never sets a date on them.
        /// </summary>
        [Reactive] public Commandes_Livrees_MoisChartViewModel Commandes_Livrees_MoisChartViewModel { get; set; }
        [Reactive] public Preparations_Poids_EnCoursChartViewModel Preparations_Poids_EnCoursChartViewModel { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Pushes `x` into all twelve gauge charts in declaration order. If any gauge property is
        /// null, a NullReferenceException stops the loop there, and the gauges before it keep the
        /// new date.
        /// </summary>
        private void OnSelectedDateChanged(DateTime x)
        {
            this.Reclamations_Imputation_ADV_RHD_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_ADV_RHD_Interne_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_ADV_INDUS_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_ADV_INDUS_Interne_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_Entrepot_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_Entrepot_Picking_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_Transport_JaugeChartViewModel.DateDepart = x;
            this.Reclamations_Imputation_Fournisseur_JaugeChartViewModel.DateDepart = x;
            this.Qualite_Cree_Client_JaugeChartViewModel.DateDepart = x;
            this.Qualite_Clos_Client_JaugeChartViewModel.DateDepart = x;
            this.Qualite_Corps_Etrangers_JaugeChartViewModel.DateDepart = x;
            this.Qualite_Criticite_JaugeChartViewModel.DateDepart = x;

        }

        #endregion

    }
}
