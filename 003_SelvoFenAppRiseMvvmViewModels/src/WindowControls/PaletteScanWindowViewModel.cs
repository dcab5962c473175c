/*
 * Subclasses supply DataScanned; this base registers the scanner callback each time the window is
 * activated and removes it on close, so scans reach only an open window. The internal movement
 * types load in the first initialisation step through a queued task. SearchPaletteScannedAsync
 * turns the key held in SCAN into PaletteToMove, and the pallet-choice command can set
 * PaletteToMove as well. Clean, reached through CleanCommand, resets both PaletteToMove and SCAN.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Rise.Mvvm.ViewModels.Windows;
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// What the pallet correction and pallet movement windows share: the pallet found from its
    /// scanned SSCC (or chosen in a list, or given by the opener), the internal movement types, and
    /// the scanner subscription while the window is active.
    /// </summary>
    public abstract class PaletteScanWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        /// <summary>
        /// Filled once during list loading; a null store result leaves it empty, which makes the
        /// movement window report that no moving type exists.
        /// </summary>
        [Reactive]
        public List<Vue_Type_Mouvement_Interne_List> List_Type_Mouvement_Interne { get; set; }

        /// <summary>
        /// This class never sets it; subclasses decide it from security rights and from how the
        /// window was opened.
        /// </summary>
        [Reactive]
        public bool CanSelectPaletteManuellement { get; set; }

        /// <summary>
        /// True when the opener passed a pallet, fixed in the constructor.
        /// </summary>
        [Reactive]
        public bool ComeFromPaletteDirect { get; set; }

        /// <summary>
        /// Input of SearchPaletteScannedAsync; cleared after a single match and left unchanged when
        /// the search fails.
        /// </summary>
        [Reactive]
        public string SCAN { get; set; }

        /// <summary>
        /// Holds the pallet given by the opener; nothing in this class reads it after the
        /// constructor.
        /// </summary>
        [Reactive]
        public Vue_Palette_List_Light_Stock PaletteHacked { get; set; }

        /// <summary>
        /// The full pallet view loaded by identifier, which subclasses change and save.
        /// </summary>
        [Reactive]
        public Vue_Palette_List PaletteToMove { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// EndConstructor is not called here; each subclass constructor calls it once its own
        /// fields are set.
        /// </summary>
        protected PaletteScanWindowViewModel(string title, Vue_Palette_List_Light_Stock palette) : base(title)
        {
            PaletteHacked = palette;
            ComeFromPaletteDirect = palette != null;
            List_Type_Mouvement_Interne = new List<Vue_Type_Mouvement_Interne_List>();
        }

        #endregion Constructors

        #region Commands

        public ReactiveCommand<object, Unit> SearchCommand { get; private set; }
        private async void SearchAsync(object sender)
        {
            await SearchPaletteScannedAsync();
        }
        private void InitializeSearchCommand()
        {
            SearchCommand = Command.Create(SearchAsync, this);
        }

        public ReactiveCommand<object, Unit> ChoixPaletteCommand { get; private set; }
        private async void ChoixPaletteAsync(object sender)
        {
            var returOfSelection = Window_Displayer_Service.Current.Get<Selection_Mouvement_PaletteViewModel>(Window_Displayer_Service_Keys.Selection_Mouvement_PaletteWindow);
            // The pallet is fetched before Result is checked, so a cancelled choice still queries,
            // with the chosen identifier or null.
            var paletteSelected = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(returOfSelection?.List_Selected?.Identifiant);
            // The chosen pallet replaces the current one only when the selection is confirmed.
            PaletteToMove = (returOfSelection?.Result ?? false) ? paletteSelected : PaletteToMove;
        }
        private void InitializeChoixPaletteCommand()
        {
            ChoixPaletteCommand = Command.Create(ChoixPaletteAsync, this);
        }

        public ReactiveCommand<object, Unit> CleanCommand { get; private set; }
        private async void CleanCommandAsync(object sender)
        {
            Clean();
        }
        /// <summary>
        /// Virtual so a subclass can clear its own fields after calling this one.
        /// </summary>
        protected virtual void Clean()
        {
            PaletteToMove = null;
            SCAN = string.Empty;
        }
        private void InitializeCleanCommand()
        {
            CleanCommand = Command.Create(CleanCommandAsync, this);
        }

        /// <summary>
        /// Subclasses that add commands call this first, as the movement window does.
        /// </summary>
        protected override void InitializeMoreCommands()
        {
            InitializeSearchCommand();
            InitializeChoixPaletteCommand();
            InitializeCleanCommand();
        }

        #endregion Commands

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // A null store result becomes an empty list, so subclasses can query it without a null
            // check.
            AddLoadListTask(async () => List_Type_Mouvement_Interne = (await DataAccessService.Current.Type_Mouvement_InterneDataStore.GetViewItemsAsync())?.ToList() ?? new List<Vue_Type_Mouvement_Interne_List>());
        }

        public override async Task WhatToDoWhenClosedAsync()
        {
            await base.WhatToDoWhenClosedAsync();

            // Removing the subscription on close stops scans from reaching a closed window.
            ByPassScanService.Current.RemoveAbonnement();
        }

        public override async Task WhatToDoWhenWindowIsActivatedAsync()
        {
            await base.WhatToDoWhenWindowIsActivatedAsync();

            // The callback is registered again on each activation, so a window that comes back to
            // the front takes the scanner back.
            ByPassScanService.Current.Initialize(async (data) =>
            {
                await DataScanned(data);
            });
        }

        #endregion Override Methods

        #region Other Methods

        /// <summary>
        /// Called for every scan while the window is active; each subclass decides what the data
        /// means.
        /// </summary>
        protected abstract Task DataScanned(string data);

        protected async Task SearchPaletteScannedAsync()
        {
            IsLoading = true;
            // The store is queried with SCAN as it stands; an empty SCAN is not filtered out here.
            var palettes = (await DataAccessService.Current.PaletteDataStore.GetPalettesForMouvementAsync(SCAN))?.ToList();

            // Only an exact single match loads a pallet. For example, zero matches or a null
            // result show "Aucune palette…", and two or more show "Plusieurs palettes…".
            if (palettes != null && palettes.Count == 1)
            {
                // The light search result gives only the identifier; the full view is loaded
                // separately because subclasses need its depot, address and quantity.
                PaletteToMove = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(palettes.First().Identifiant);
                SCAN = string.Empty;
            }
            else
            {
                MessageBoxService.Current.ShowMessageBoxAndWaitReponse(palettes?.Count > 1 ? "Plusieurs palettes trouvées avec l'information fournie" : "Aucune palette avec les informations fournies trouvée", true);
                // Any failed search also drops the pallet found earlier, so a later move cannot
                // act on a stale pallet.
                PaletteToMove = null;
            }
            // IsLoading is reset after both branches, once the message has returned.
            IsLoading = false;
        }

        #endregion Other Methods
    }
}
