/*
 * Looks up the traceability events of one file number. SearchCommand, registered in
 * InitializeMoreCommands, runs SearchAsync, which asks the data store for the trimmed Dossier and
 * sorts the events by RealDate. An empty or blank Dossier clears the list without querying the
 * store.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.InternalEntities;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Traceability of a file: the events the data store keeps for the file number typed in
    /// Dossier, listed by date.
    /// </summary>
    public class TracabiliteDossierViewModel : ObservableWindowViewModel
    {
        #region Properties

        [Reactive]
        public string Dossier { get; set; }

        [Reactive]
        public List<Tracabilite_Dossier_Event> List_Events { get; set; }

        #endregion Properties

        #region Constructors

        public TracabiliteDossierViewModel() : base("Traçabilité dossier")
        {
            // Starts empty, so a search before anything is typed only clears the list.
            Dossier = string.Empty;
            List_Events = new List<Tracabilite_Dossier_Event>();

            EndConstructor();
        }

        #endregion Constructors

        #region Commands

        public ReactiveCommand<object, Unit> SearchCommand { get; private set; }
        private async void SearchCommandAsync(object sender)
        {
            await SearchAsync();
        }
        private void InitializeSearchCommand()
        {
            SearchCommand = Command.Create(SearchCommandAsync, this);
        }

        /// <summary>
        /// Registers SearchCommand through the base class's command hook.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeSearchCommand();
        }

        #endregion Commands

        #region Other Methods

        public async Task SearchAsync()
        {
            // Whitespace-only input counts as blank, so "   " clears the list instead of querying.
            if (string.IsNullOrWhiteSpace(Dossier))
            {
                List_Events = new List<Tracabilite_Dossier_Event>();
                return;
            }

            IsLoading = true;
            // Trimmed, so " 123 " searches "123".
            var events = await DataAccessService.Current.Tracabilite_Dossier_EventDataStore.GetTracaDossier(Dossier.Trim());
            // Ascending by RealDate; a null result gives an empty list. A new list is assigned
            // each time, so the binding sees the replacement.
            List_Events = events?.OrderBy(x => x.RealDate).ToList() ?? new List<Tracabilite_Dossier_Event>();
            IsLoading = false;
        }

        #endregion Other Methods
    }
}
