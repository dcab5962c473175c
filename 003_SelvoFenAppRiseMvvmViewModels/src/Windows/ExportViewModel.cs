/*
 * Holds the settings of an export window: three row colours, a chosen format name and a list of
 * format names. Each property stores its value through RaiseAndSetIfChanged, so a binding hears of
 * a change only when the value actually differs. The constructor applies the default colours
 * through those setters before calling EndConstructor. Initialize and Dispose add no work of their
 * own.
 */
using System.Collections.Generic;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telerik.Windows.Data;
using Microsoft.Win32;

using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;

using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;
using Telerik.Windows.Controls.GridView;

using Telerik.Windows.Data;

using SelvoFen.Extensions;
using SelvoFen.Strings;
using SelvoFen.App.DataStores;
using ReactiveUI;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class ExportViewModel : ObservableViewModel
    {
        /// <summary>
        /// Backing field for HeaderRowColor; set it through the property so change notification
        /// fires.
        /// </summary>
        private Color headerRowColor;

        [Reactive]
        public Color HeaderRowColor 
        { 
            get => headerRowColor; 
            set => this.RaiseAndSetIfChanged(ref headerRowColor, value); 
        }

        private Color dataRowColor;

        [Reactive]
        public Color DataRowColor
        {
            get => dataRowColor; 
            set => this.RaiseAndSetIfChanged(ref dataRowColor, value); 
        }

        private Color groupHeaderRowColor;

        [Reactive]
        public Color GroupHeaderRowColor
        {
            get => groupHeaderRowColor; 
            set => this.RaiseAndSetIfChanged(ref groupHeaderRowColor, value); 
        }

        /// <summary>
        /// Free text; nothing here checks it against ExportFormats.
        /// </summary>
        private string selectedExportFormat;

        [Reactive]
        public string SelectedExportFormat 
        {
            get => selectedExportFormat; 
            set => this.RaiseAndSetIfChanged(ref selectedExportFormat, value); 
        }

        private List<string> exportFormats;
        [Reactive]
        public List<string> ExportFormats 
        {
            get => exportFormats; 
            set => this.RaiseAndSetIfChanged(ref exportFormats, value); 
        }


        /// <summary>
        /// Alpha 255 makes each default fully opaque; only the constructor reads these.
        /// </summary>
        static readonly Color DefaultHeaderRowColor = Color.FromArgb(255, 127, 127, 127);
        static readonly Color DefaultGroupHeaderRowColor = Color.FromArgb(255, 216, 216, 216);
        static readonly Color DefaultDataRowColor = Color.FromArgb(255, 251, 247, 255);

        public ExportViewModel()
        {
            // Assigned through the properties rather than the fields, so each default raises its
            // notification.
            HeaderRowColor = DefaultHeaderRowColor;
            DataRowColor = DefaultDataRowColor;
            GroupHeaderRowColor = DefaultGroupHeaderRowColor;

            EndConstructor();


        }
        protected override async Task Initialize()
        {

        }

        /// <summary>
        /// Adds nothing to the base disposal.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
