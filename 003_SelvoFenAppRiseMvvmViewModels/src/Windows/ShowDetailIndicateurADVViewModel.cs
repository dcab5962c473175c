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
    /// Complaints charged to sales administration counted by one of the ADV gauges for a date.
    /// The number tells which gauge: 0 RHD, 1 industry, 2 RHD internal, 3 industry internal (the
    /// industry gauges pass 1 and 3).
    /// </summary>
    public class ShowDetailIndicateurADVViewModel : ObservableViewModel
    {
        [Reactive]
        public string Title { get; set; }

        [Reactive]
        public DateTime DateDepart { get; set; }

        [Reactive]
        public int TypeIndicateur { get; set; }

        [Reactive]
        public List<Vue_Reclamation_List> List { get; set; }

        /// <summary>
        /// The rows are loaded before the window shows them; without informations the date is
        /// today and the gauge the RHD one.
        /// </summary>
        public ShowDetailIndicateurADVViewModel(Tuple<DateTime, int> informations) : base()
        {
            DateDepart = informations?.Item1 ?? DateTime.Today;
            TypeIndicateur = informations?.Item2 ?? 0;
            List = new List<Vue_Reclamation_List>();

            switch (TypeIndicateur)
            {
                case 1:
                    Title = "Réclamations ADV Industrie";
                    break;
                case 2:
                    Title = "Réclamations ADV RHD Interne";
                    break;
                case 3:
                    Title = "Réclamations ADV Industrie Interne";
                    break;
                default:
                    Title = "Réclamations ADV RHD";
                    break;
            }

            Task.Run(async () => List = (await LoadAsync())?.ToList() ?? new List<Vue_Reclamation_List>()).Wait();

            EndConstructor();
        }

        private async Task<IEnumerable<Vue_Reclamation_List>> LoadAsync()
        {
            switch (TypeIndicateur)
            {
                case 1:
                    return await DataAccessService.Current.ReclamationDataStore.GetReclamationsForADV_INDUSIndicatorAsync(DateDepart);
                case 2:
                    return await DataAccessService.Current.ReclamationDataStore.GetReclamationsForADV_RHD_InterneIndicatorAsync(DateDepart);
                case 3:
                    return await DataAccessService.Current.ReclamationDataStore.GetReclamationsForADV_INDUS_InterneIndicatorAsync(DateDepart);
                default:
                    return await DataAccessService.Current.ReclamationDataStore.GetReclamationsForADV_RHDIndicatorAsync(DateDepart);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
