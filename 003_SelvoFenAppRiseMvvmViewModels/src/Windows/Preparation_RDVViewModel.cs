/*
 * Collects a start date, an end date and a client for preparing an appointment, and sends that
 * request to the client data store. The constructor fills Clients before EndConstructor runs by
 * running GetCategoryAndroidList on a thread-pool task and waiting for it to finish. Valider reads
 * the current selection, calls Preparation_RDVAsync with the connected user's employee id, and
 * reports the boolean outcome in a message box. IsLoading keeps a second call from starting while
 * the first one is still running.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Services;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Windows
{
    public class Preparation_RDVViewModel : ObservableViewModel
    {
        #region Public Properties
        [Reactive]
        public DateTime Date_Debut { get; set; }

        [Reactive]
        public DateTime Date_Fin { get; set; }

        [Reactive]
        public Entities_Lists_Light.Vue_Client_List_Light Client { get; set; }

        [Reactive]
        public List<Entities_Lists_Light.Vue_Client_List_Light> Clients { get; set; }
        #endregion Public Properties
        protected override async Task Initialize()
        {
        }

        /// <summary>
        /// Lists the clients before the window shows them; the argument is not used.
        /// </summary>
        public Preparation_RDVViewModel(object nothingToSet) : base()
        {
            // Both dates start at today's date at midnight, so a form the user leaves unchanged
            // requests a single-day range.
            Date_Debut = DateTime.Today;
            Date_Fin = DateTime.Today;
            Clients = new List<Entities_Lists_Light.Vue_Client_List_Light>();
            // Task.Run moves the await onto the thread pool and Wait blocks the constructor until
            // Clients is set; an exception from the data store surfaces here wrapped in an
            // AggregateException.
            Task.Run(async () => await GetCategoryAndroidList()).Wait();
            EndConstructor();
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #region Commands
        public async Task Valider()
        {
            // While a call is awaiting the store, IsLoading is true, so any further call does
            // nothing at all.
            if (!IsLoading)
            {
                IsLoading = true;

                var debut = Date_Debut;
                var fin = Date_Fin;

                // Only the client is tested here, since both dates always hold some value.
                if (Client is object)
                {
                    // GetValueOrDefault turns a missing employee id into 0 instead of throwing.
                    if (await Services.DataAccessService.Current.ClientDataStore.Preparation_RDVAsync(Client.Identifiant, Date_Debut, Date_Fin, ShellViewModel.Current.ConnectedUser.Salarie.GetValueOrDefault()))
                    {
                        Services.MessageBoxService.Current.ShowMessageBoxInformation("Un mail va vous être transmis pour préparer votre RDV.", true);
                    }
                    else
                    {
                        Services.MessageBoxService.Current.ShowMessageBoxInformation("Une erreur est survenue pendant la génération des fichiers de stats, veuillez réessayer plus tard ou contact votre administrateur système.", true);
                    }
                }
                else
                {
                    Services.MessageBoxService.Current.ShowMessageBoxInformation("Merci de saisir une date de début et une date de fin, ainsi qu'un client.", true);
                }
                IsLoading = false;
            }
        }
        #endregion Commands

        private async Task GetCategoryAndroidList()
        {
            Clients = (await Services.DataAccessService.Current.ClientDataStore.GetLightItemsAsync()).ToList();
        }
            
    }
}
