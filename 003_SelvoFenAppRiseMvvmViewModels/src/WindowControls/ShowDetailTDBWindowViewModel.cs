/*
 * Backs a window listing ItemTop rows, titled by the caller, with the first column header also
 * supplied by the caller. All displayed data comes in through the constructor. A single command
 * passes the grid on screen to the window displayer service, which opens an export view. Validate
 * and cancel both return true, and each initialisation override just calls its base step.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Windows.Controls;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public class ShowDetailTDBWindowViewModel : ObservableWindowViewModel
    {
        [Reactive]
        public string Subtitle { get; set; }
        [Reactive]
        public string En_Tete { get; set; }
        [Reactive]
        public List<ItemTop> ListItems { get; set; }





        #region Constructors

        /// <summary>
        /// Title of the window, header of the first column, and the rows shown.
        /// </summary>
        public ShowDetailTDBWindowViewModel(string subtitle, string en_Tete, List<ItemTop> listItems) : base(subtitle)
        {
            // The subtitle repeats the window title given to the base constructor.
            Subtitle = subtitle;
            En_Tete = en_Tete;
            // A null list is replaced by an empty one, so the bound rows are never null.
            ListItems = listItems ?? new List<ItemTop>();

            EndConstructor();
        }

        #endregion Constructors

        #region {Functions / Methods}

        #region <Commands>

        public ReactiveUI.ReactiveCommand<object, System.Reactive.Unit> ExportExcelCommand { get; private set; }
        private async void ExportExcelCommandAsync(object parameter)
        {
            // Ignored unless the parameter is a RadGridView; the export view the service returns
            // is thrown away.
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

        #region <Validation/Cancel>

        public override async Task<bool> ValidateAsync()
        {
            return true;
        }
        /// <summary>
        /// Defers to the base cancel, then reports success no matter what it returned.
        /// </summary>
        public override async Task<bool> CancelAsync()
        {
            await base.CancelAsync();
            return true;
        }

        #endregion 

        #region <Initialisation>

        /// <summary>
        /// ExportExcelCommand is set nowhere else, so it is null until this override is called.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeExportExcelCommand();
        }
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
