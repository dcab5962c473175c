using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    /// <summary>
    /// Complaints charged to suppliers counted by the supplier gauge for a date.
    /// </summary>
    public class ShowDetailIndicateurFournisseurViewModel : ObservableViewModel
    {
        [Reactive]
        public string Title { get; set; }

        [Reactive]
        public DateTime DateDepart { get; set; }

        [Reactive]
        public List<Vue_Reclamation_List> List { get; set; }

        /// <summary>
        /// The rows are loaded before the window shows them; a missing date means today.
        /// </summary>
        public ShowDetailIndicateurFournisseurViewModel(DateTime? date) : base()
        {
            DateDepart = date ?? DateTime.Today;
            Title = "Réclamations Fournisseur";
            List = new List<Vue_Reclamation_List>();
            Task.Run(async () => List = (await DataAccessService.Current.ReclamationDataStore.GetReclamationsForFournisseurIndicatorAsync(DateDepart))?.ToList() ?? new List<Vue_Reclamation_List>()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
