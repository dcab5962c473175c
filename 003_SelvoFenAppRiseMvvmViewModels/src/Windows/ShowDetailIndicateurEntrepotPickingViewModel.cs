using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Complaints charged to warehouse picking for a date, one row per preparation and preparer concerned (the warehouse indicator route gives the preparer rows).
    /// </summary>
    public class ShowDetailIndicateurEntrepotPickingViewModel : ObservableViewModel
    {
        [Reactive]
        public string Title { get; set; }

        [Reactive]
        public DateTime DateDepart { get; set; }

        [Reactive]
        public List<Vue_Indicateur_Preparateur_Details_List> List { get; set; }

        /// <summary>
        /// The rows are loaded before the window shows them; a missing date means today.
        /// </summary>
        public ShowDetailIndicateurEntrepotPickingViewModel(DateTime? date) : base()
        {
            DateDepart = date ?? DateTime.Today;
            Title = "Réclamations Entrepôt Picking";
            List = new List<Vue_Indicateur_Preparateur_Details_List>();
            Task.Run(async () => List = (await DataAccessService.Current.ReclamationDataStore.GetReclamationsForEntrepotIndicatorAsync(DateDepart))?.ToList() ?? new List<Vue_Indicateur_Preparateur_Details_List>()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
