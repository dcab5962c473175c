/*
 * Backs a window that lists clients as rows of one text value and three numbers, under a fixed
 * window title. The caller sets the subtitle, the three column headers and the rows after
 * construction. Its one command hands a grid to the window displayer service to open an export
 * view. Validation and cancel always report success, and the initialisation steps add nothing to
 * the base ones.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public class ShowClientsNonMouvementesWindowViewModel : ObservableWindowViewModel
    {
        [Reactive]
        public string Subtitle { get; set; }
        [Reactive]
        public string Column1Header { get; set; }
        [Reactive]
        public string Column2Header { get; set; }
        [Reactive]
        public string Column3Header { get; set; }
        [Reactive]
        public List<Tuple<string, double, double, double>> Clients_Non_Mouvementes { get; set; }




        #region Constructors

        /// <summary>
        /// The opener fills the subtitle, the column headers and the rows.
        /// </summary>
        public ShowClientsNonMouvementesWindowViewModel() : base("Clients non mouvementés")
        {
            // Starts empty so the grid binds to a list, not null, until the caller assigns the
            // rows.
            Clients_Non_Mouvementes = new List<Tuple<string, double, double, double>>();

            EndConstructor();
        }

        #endregion Constructors

        #region {Functions / Methods}

        #region <Commands>

        public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> ExportExcelCommand { get; private set; }
        /// <summary>
        /// Only acts when the parameter is a RadGridView; any other value, null included, does
        /// nothing. The service call's result is discarded, so nothing here waits on the export
        /// view.
        /// </summary>
        private async void ExportExcelCommandAsync(object parameter)
        {
            if (parameter is RadGridView grid)
                _ = Window_Displayer_Service.Current.Get<ExportViewModel>(Window_Displayer_Service_Keys.ExportViewModel_Key, grid);
        }
        void InitializeExportExcelCommand()
        {
            ExportExcelCommand = Command.Create<object>(ExportExcelCommandAsync, this);
        }

        #endregion


        #endregion


        #region {Methods}

        /// <summary>
        /// ExportExcelCommand is assigned only here, so it stays null until this override runs.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeExportExcelCommand();
        }

        #region <Validation/Cancel>

        /// <summary>
        /// No input is checked; success is reported at once.
        /// </summary>
        public override async Task<bool> ValidateAsync()
        {
            return true;
        }
        public override async Task<bool> CancelAsync()
        {
            // Runs the base cancel first, then returns true regardless of what the base returned.
            await base.CancelAsync();
            return true;
        }

        #endregion 

        #region <Initialisation>

        public async override Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }
        public async override Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();
        }
        public async override Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();
        }

        #endregion

        #endregion




    }
}
