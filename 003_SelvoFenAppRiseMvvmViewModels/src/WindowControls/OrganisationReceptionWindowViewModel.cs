using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Reception planning of the selected depot for one week (Monday to Friday): the supplier
    /// orders not planned yet, and the planned ones with their appointment. Dropping orders on a
    /// day and hour slot sets their appointment (Heure_RDV_Conteneur); dropping them back on the
    /// general list removes it.
    /// </summary>
    public class OrganisationReceptionWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        /// <summary>
        /// Monday of the week shown.
        /// </summary>
        [Reactive]
        public DateTime DateSemaine { get; set; }

        [Reactive]
        public List<Vue_Commande_Fournisseur_List> List_NotPlanned { get; set; }

        [Reactive]
        public List<Vue_Commande_Fournisseur_List> List_Planning { get; set; }

        #endregion Properties

        #region Constructors

        public OrganisationReceptionWindowViewModel() : base("Organisation des réceptions")
        {
            DateSemaine = MondayOf(DateTime.Today);
            List_NotPlanned = new List<Vue_Commande_Fournisseur_List>();
            List_Planning = new List<Vue_Commande_Fournisseur_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Commands

        public ReactiveCommand<object, Unit> IncrementDateCommand { get; private set; }
        private async void IncrementDateCommandAsync(object sender)
        {
            if (!IsLoading)
            {
                DateSemaine = DateSemaine.AddDays(7);
                await LoadDataAsync();
            }
        }
        private void InitializeIncrementDateCommand()
        {
            IncrementDateCommand = Command.Create(IncrementDateCommandAsync, this);
        }

        public ReactiveCommand<object, Unit> DecrementDateCommand { get; private set; }
        private async void DecrementDateCommandAsync(object sender)
        {
            if (!IsLoading)
            {
                DateSemaine = DateSemaine.AddDays(-7);
                await LoadDataAsync();
            }
        }
        private void InitializeDecrementDateCommand()
        {
            DecrementDateCommand = Command.Create(DecrementDateCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            InitializeIncrementDateCommand();
            InitializeDecrementDateCommand();
        }

        #endregion Commands

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            await LoadDataAsync();
        }

        #endregion Override Methods

        #region Other Methods

        private static DateTime MondayOf(DateTime date)
        {
            // DayOfWeek counts from Sunday (0), so Sunday goes back six days.
            int ecart = ((int)date.DayOfWeek + 6) % 7;
            return date.Date.AddDays(-ecart);
        }

        public async Task LoadDataAsync()
        {
            IsLoading = true;
            try
            {
                long depot = ShellViewModel.Current.SelectedDepot?.Identifiant ?? 0;

                List_NotPlanned = (await DataAccessService.Current.Commande_FournisseurDataStore.GetOrganisationNotPlannedAsync(depot))?.ToList() ?? new List<Vue_Commande_Fournisseur_List>();
                List_Planning = (await DataAccessService.Current.Commande_FournisseurDataStore.GetOrganisationPlanningAsync(DateSemaine, depot))?.ToList() ?? new List<Vue_Commande_Fournisseur_List>();
            }
            finally
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Sets the appointment of the dropped orders to the day (0 = Monday of the week shown)
        /// at the hour given; a day of -1 removes the appointment. Each order is saved and noted
        /// in its history, then the lists are loaded again.
        /// </summary>
        public async Task SetTime(IEnumerable<Vue_Commande_Fournisseur_List> commandes, int jour, int heure)
        {
            var list = commandes?.ToList() ?? new List<Vue_Commande_Fournisseur_List>();
            if (!list.Any())
            {
                return;
            }

            IsLoading = true;

            DateTime? rdv = jour < 0 ? null : DateSemaine.AddDays(jour).AddHours(heure);

            string errormessage = string.Empty;
            foreach (var commande in list)
            {
                commande.Heure_RDV_Conteneur = rdv;

                var result = await DataAccessService.Current.Commande_FournisseurDataStore.UpdateEntityAsync(commande);
                if (result.Item1)
                {
                    await ChatGenerator.GenerateAndInsertChatAutomatic("Organisation réception", result.Item2, (chat, id) => chat.Commande = id);
                }
                else
                {
                    errormessage += Environment.NewLine + "Erreur de sauvegarde de la commande " + commande.Numero;
                }
            }

            await LoadDataAsync();

            if (!string.IsNullOrEmpty(errormessage))
            {
                MessageBoxService.Current.ShowMessageBoxInformation(errormessage, true);
            }
        }

        #endregion Other Methods
    }
}
