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
    /// Complaints charged to the warehouse counted by the warehouse gauge for a date, one row per preparation concerned.
    /// </summary>
    public class ShowDetailIndicateurEntrepotViewModel : ObservableViewModel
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
        public ShowDetailIndicateurEntrepotViewModel(DateTime? date) : base()
        {
            DateDepart = date ?? DateTime.Today;
            Title = "Réclamations Entrepôt";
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
