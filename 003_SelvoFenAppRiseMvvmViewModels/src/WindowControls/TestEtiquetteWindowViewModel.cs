/*
 * Decodes a scanned label for display. Each time the window is activated it subscribes to the scan
 * service so that every scan reaches Scan_TestEtiquette, and on close it removes that
 * subscription. Each scan goes through String_Manipulation.GetGS1, whose first item is the
 * readable text and second the error. When there is no error, SSCC, GTIN and batch are read from
 * that text by the GS1 application identifiers 00, 01 and 10.
 */
using SelvoFen.App.Rise.Mvvm.Helpers;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Label scan test screen: a scanned GS1 code is decoded and shown in readable form with its
    /// SSCC, GTIN and batch, or with the reading error.
    /// </summary>
    public class TestEtiquetteWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public string Scan { get; set; }

        [Reactive]
        public string Resultat { get; set; }

        [Reactive]
        public string Erreur { get; set; }

        [Reactive]
        public string SSCC { get; set; }

        [Reactive]
        public string GTIN { get; set; }

        [Reactive]
        public string Lot { get; set; }

        #endregion Properties

        #region Constructors

        public TestEtiquetteWindowViewModel() : base("Test d'étiquette")
        {
            // SSCC, GTIN and Lot stay null until the first scan.
            Scan = string.Empty;
            Resultat = string.Empty;
            Erreur = string.Empty;

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();

            // Scans stop reaching this window once it is closed.
            ByPassScanService.Current.RemoveAbonnement();
        }

        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();

            // Runs on every activation, so the subscription is set again whenever the window comes
            // back to the front.
            ByPassScanService.Current.Initialize(async (data) =>
            {
                await Task.Delay(0);
                Scan_TestEtiquette(data);
            });
        }

        #endregion Override Methods

        #region Other Methods

        /// <summary>
        /// Decodes one scanned code. A reading error fills Erreur and clears the decoded fields.
        /// </summary>
        public void Scan_TestEtiquette(string scan)
        {
            Scan = scan;

            // A null scan is decoded as an empty string.
            var gs1 = String_Manipulation.GetGS1(scan ?? string.Empty);

            Resultat = gs1.Item1;
            // Removes the "*error*" marker from the shown error; a null error stays null.
            Erreur = gs1.Item2?.Replace("*error*", string.Empty);

            // Tested on the raw error, before the marker is removed: an error made only of the
            // marker shows an empty Erreur yet still clears the fields.
            if (string.IsNullOrEmpty(gs1.Item2))
            {
                SSCC = String_Manipulation.GetString(gs1.Item1, "00");
                GTIN = String_Manipulation.GetString(gs1.Item1, "01");
                Lot = String_Manipulation.GetString(gs1.Item1, "10");
            }
            else
            {
                // Cleared so that values from an earlier good scan are not shown beside an error.
                SSCC = string.Empty;
                GTIN = string.Empty;
                Lot = string.Empty;
            }
        }

        #endregion Other Methods
    }
}
