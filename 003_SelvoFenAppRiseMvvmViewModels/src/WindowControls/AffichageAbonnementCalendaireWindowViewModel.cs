/*
 * Shows subscription entries for one calendar year in a window. A base date picks the year, and
 * two commands move it one year back or forward. Either the refresh command or the window's
 * list-loading step then fetches that year's entries from the data store into List. LoadDataAsync
 * sets IsLoading during the fetch, and the year commands do nothing while it is set. Changing the
 * year does not reload on its own here; the refresh command does.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    public class AffichageAbonnementCalendaireWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public DateTime? BaseDate { get; set; }
        [Reactive]
        public bool? Abonnement_Provision { get; set; }
        [Reactive]
        public List<Abonnement_Affichage_Calendaire> List { get; set; }
        #endregion Properties

        #region Constructors

        public AffichageAbonnementCalendaireWindowViewModel() : base("Affichage calendaire des abonnements")
        {
            // Starts on the current year, so the load during initialization fetches this year's
            // entries.
            BaseDate = DateTime.Today;

            EndConstructor();
        }

        #endregion Constructors

        #region Commands
        public ReactiveCommand<object, Unit> IncrementDateCommand { get; private set; }
        private async void IncrementDateCommandAsync(object sender)
        {
            // Ignored while a load is running or when no date is set, so the chosen year cannot
            // move in the middle of a fetch.
            if (BaseDate != null && !IsLoading)
            {
                BaseDate = BaseDate.Value.AddYears(1);
            }
        }
        private void InitializeIncrementDateCommand()
        {
            IncrementDateCommand = Command.Create(IncrementDateCommandAsync, this);
        }
        public ReactiveCommand<object, Unit> DecrementDateCommand { get; private set; }
        private async void DecrementDateCommandAsync(object sender)
        {
            if (BaseDate != null && !IsLoading)
            {
                BaseDate = BaseDate.Value.AddYears(-1);
            }
        }
        private void InitializeDecrementDateCommand()
        {
            DecrementDateCommand = Command.Create(DecrementDateCommandAsync, this);
        }


        public ReactiveCommand<object, Unit> RefreshCommand { get; private set; }
        private async void RefreshCommandAsync(object sender)
        {
            // Passes null when BaseDate is unset, and LoadDataAsync then falls back to the current
            // year.
            await LoadDataAsync(BaseDate?.Year);
        }
        private void InitializeRefreshCommand()
        {
            RefreshCommand = Command.Create(RefreshCommandAsync, this);
        }

        protected override void InitializeMoreCommands()
        {
            InitializeIncrementDateCommand();
            InitializeDecrementDateCommand();
            InitializeRefreshCommand();
        }
        #endregion Commands

        #region Override Methods
        #region Validate
        public override async Task<bool> ValidateAsync()
        {
            await base.ValidateAsync();

            // Always reports success, whatever the base validation returned.
            return true;
        }
        #endregion Validate


        #region Cancel
        public override async Task<bool> CancelAsync()
        {
            return await base.CancelAsync();
        }
        #endregion Cancel


        #region Initialize
        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
            await LoadDataAsync(BaseDate?.Year ?? DateTime.Today.Year);
        }


        public override async Task Initialize_3_WhenAnyAsync()
        {
            await base.Initialize_3_WhenAnyAsync();
        }
        #endregion Initialize

        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();
        }


        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();
        }
        #endregion Override Methods

        #region Other Methods

        public async Task LoadDataAsync(int? annee)
        {
            try
            {
                IsLoading = true;
                // A null year means the current year, so a refresh with no date still loads
                // something.
                annee = annee ?? DateTime.Now.Year;

                var listing= await DataAccessService.Current.Abonnement_Affichage_CalendaireDataStore.GetItemWithYear(annee);
                // A null result becomes an empty list, so the filter below and any bindings never
                // see null.
                List = listing?.ToList() ?? new List<Abonnement_Affichage_Calendaire>();

                // If Abonnement_Provision is true, every entry is kept. If it is null, only
                // entries with IsProvision false are kept (IsProvision == !true). If it is false,
                // only entries with IsProvision true are kept.
                if (Abonnement_Provision != true)
                {
                    List = List.Where(l => l.IsProvision == !(Abonnement_Provision ?? true)).ToList();
                }

                return;
            }
            catch
            {
                return;
            }
            finally
            {
                // Cleared even after an exception, so the year commands work again.
                IsLoading = false;
            }
        }
        #endregion Other Methods

    }
}
