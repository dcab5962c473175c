/*
 * Holds the state of the preparation window: the line being prepared (Detail), the pallet proposed
 * for the pick (PaletteToGo), the quantities, and the strings the operator scans to check the
 * pallet and the addresses. The test helpers compare those scanned strings with the proposed
 * pallet and addresses and return a result value without calling the data store. GetDetail and
 * ControleMvt reread the line and the pallet from the data store, and ReloadAll runs GetDetail
 * before SetData so that SetData sees the fresh line and its picked contents.
 * GeneratePreparation_ContenuFromFieldsAsync builds a picking record from Detail, PaletteToGo and
 * Qte_Picked_UVC, so all three must be set before it is called.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Enums;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists_Light;
using SelvoFen.Entities_Views;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// State and helpers of the preparation window that the other pieces use and that no piece
    /// holds: the order and line being prepared, the proposed pallet and addresses, the scanned
    /// checks and the two commands of the scan keywords.
    /// </summary>
    public partial class PreparationWindowViewModel : ObservableWindowViewModel
    {
        /// <summary>
        /// The base receives the window title. A ReactiveCommand created from a task cannot start
        /// again while its task is still running, so a second validate or move request is ignored
        /// until the first one ends.
        /// </summary>
        public PreparationWindowViewModel() : base("Préparation")
        {
            ValiderCommand = ReactiveCommand.CreateFromTask(() => TestPreparation());
            DeplacerPaletteAuSolCommand = ReactiveCommand.CreateFromTask(DeplacementPaletteAuSolAsync);
        }

        public ReactiveCommand<Unit, Unit> ValiderCommand { get; }
        public ReactiveCommand<Unit, Unit> DeplacerPaletteAuSolCommand { get; }

        [Reactive] public Vue_Commande_Client_List Commande_Client { get; set; }
        /// <summary>
        /// GetTypedQueryForClient takes its client from this order; when no order is selected the
        /// stock query gets a null client.
        /// </summary>
        [Reactive] public Vue_Commande_Client_List Selected_Commande { get; set; }
        /// <summary>Order that receives the lines created for a negative stock balance.</summary>
        [Reactive] public Vue_Commande_Client_List Commande_Client_Restants { get; set; }
        /// <summary>
        /// GetDetail does nothing while this is null, and the picking record takes its line and
        /// order ids from it.
        /// </summary>
        [Reactive] public Vue_Preparation_Detail_Commande_Client_List Detail { get; set; }
        [Reactive] public Vue_Detail_Commande_Client_List Detail_Commande_Client { get; set; }
        [Reactive] public Vue_Preparation_Contenu_List Selected_Prise { get; set; }
        /// <summary>
        /// TestAdresse, TestPalette and ControleMvt compare against this pallet, and the picking
        /// record takes its address, id and batch from it.
        /// </summary>
        [Reactive] public Vue_Palette_List PaletteToGo { get; set; }
        /// <summary>
        /// TeskAdresseDestination compares the scanned destination with this address's
        /// MappedInformation_FullAdresse.
        /// </summary>
        [Reactive] public Vue_Adresse_Depot_List AdresseDeplacement { get; set; }
        [Reactive] public Splat.IBitmap PictureArticle { get; set; }
        [Reactive] public PrepMode PrepModeEnCours { get; set; }
        [Reactive] public bool DeplacementPalette { get; set; }
        [Reactive] public bool PreparationAVeille { get; set; }

        [Reactive] public int? PCB_UVC_Palette { get; set; }
        [Reactive] public int? PCB_Colis_Palette { get; set; }
        [Reactive] public double Qte_Picked_UVC { get; set; }
        [Reactive] public double Qte_ToPick_Total_UVC { get; set; }
        [Reactive] public double Qte_Adresse_UVC { get; set; }
        [Reactive] public double? Qte_Dispo_Stock_UVC { get; set; }

        /// <summary>
        /// An empty value makes the matching test report BadFormat (addresses) or NoPalette
        /// (pallet).
        /// </summary>
        [Reactive] public string Verification_Numero_Palette { get; set; }
        [Reactive] public string Verification_Adresse_Depot { get; set; }
        [Reactive] public string Verification_AdresseDeplacement { get; set; }
        [Reactive] public string ErrorPalette { get; set; }
        [Reactive] public string ErrorDeplacementPalette { get; set; }
        [Reactive] public string AlerteOperateur { get; set; }

        /// <summary>
        /// Read from the shell on every access, so a depot change there is seen at once.
        /// </summary>
        public Depot SelectedDepot => ShellViewModel.Current.SelectedDepot;

        private List<Vue_Palette_List_Light> listPalettes = new List<Vue_Palette_List_Light>();
        private List<Vue_Palette_List_Light> PalettesMyReserve { get; } = new List<Vue_Palette_List_Light>();
        /// <summary>
        /// Replaced by GetDetail with the picked contents of the current line.
        /// </summary>
        private IEnumerable<Vue_Preparation_Contenu_List> listPreparation_Contenu;
        private Dictionary<long, List<Vue_Palette_List_Light>> ListPalettesQuai = new Dictionary<long, List<Vue_Palette_List_Light>>();
        /// <summary>Picking threshold of each filiere; read by GetSeuilByFiliere.</summary>
        private readonly Dictionary<long?, DateTime?> CacheHorraireDePrise = new Dictionary<long?, DateTime?>();
        /// <summary>
        /// Initial and maximum count of 1, so only one holder at a time.
        /// </summary>
        private readonly SemaphoreSlim _SemaphoreSlim_InitProperties = new SemaphoreSlim(1, 1);
        private readonly string _Service_Logistique = "Logistique";

        /// <summary>Reloads the line being prepared and what has been picked on it.</summary>
        private async Task GetDetail()
        {
            if (Detail == null)
                return;
            // The "?? Detail" keeps the current line when the store returns null, so Detail stays
            // non-null here and the contents below are read by the id of whichever line is kept.
            Detail = await DataAccessService.Current.Vue_Preparation_Detail_Commande_Client_ListDataStore.GetItemAsync(Detail.Detail_Commande_Client) ?? Detail;
            listPreparation_Contenu = await DataAccessService.Current.Preparation_ContenuDataStore.GetItemsOfDetail_Commande_ClientAsync(Detail.Detail_Commande_Client);
        }

        private async Task ReloadAll()
        {
            // GetDetail must run first: SetData would otherwise work from the old line and the old
            // picked contents.
            await GetDetail();
            await SetData();
        }

        private async Task<TestAdresseResult> TestAdresse()
        {
            // Null when no pallet is proposed; a non-empty scan then never matches, so the result
            // is NotGoodAdress.
            var adresse = PaletteToGo?.MappedInformation_Adresse_Depot;
            // Checked before the comparison, so an empty scan gives BadFormat even when no pallet
            // is proposed.
            if (string.IsNullOrEmpty(Verification_Adresse_Depot))
                return TestAdresseResult.BadFormat;
            // Exact, case-sensitive string equality: a scan of "a01" against an address "A01"
            // gives NotGoodAdress.
            return await Task.FromResult(Verification_Adresse_Depot == adresse ? TestAdresseResult.Ok : TestAdresseResult.NotGoodAdress);
        }

        private async Task<TestAdresseResult> TeskAdresseDestination()
        {
            if (string.IsNullOrEmpty(Verification_AdresseDeplacement))
                return TestAdresseResult.BadFormat;
            // A null destination address gives NotGoodAdress whatever was scanned.
            return await Task.FromResult(AdresseDeplacement != null && Verification_AdresseDeplacement == AdresseDeplacement.MappedInformation_FullAdresse ? TestAdresseResult.Ok : TestAdresseResult.NotGoodAdress);
        }

        private async Task<TestPaletteResult> TestPalette()
        {
            // The scanned number is only checked for presence; the result then rests on the
            // pallet's article equalling the line's article.
            if (PaletteToGo == null || string.IsNullOrEmpty(Verification_Numero_Palette))
                return TestPaletteResult.NoPalette;
            return await Task.FromResult(PaletteToGo.Article == Detail?.Article ? TestPaletteResult.Ok : TestPaletteResult.NotGoodArticle);
        }

        /// <summary>A scanned GS1 pallet code is the pallet number to check.</summary>
        private void Scan_Reception(string numero)
        {
            // Only stores the number; TestPalette checks it later.
            Verification_Numero_Palette = numero;
        }

        private async Task<Preparation_Contenu> GeneratePreparation_ContenuFromFieldsAsync()
        {
            // Throws if Detail or PaletteToGo is null. With no connected user the preparer is 0,
            // and a pallet with no batch gives batch 0.
            return await Task.FromResult(new Preparation_Contenu
            {
                Date_Picking = DateTime.Now,
                Quantite = Qte_Picked_UVC,
                Detail_Commande_Client = Detail.Detail_Commande_Client,
                Commande_Client = Detail.Commande_Client,
                Preparateur = ShellViewModel.Current.ConnectedUser?.Identifiant ?? 0,
                Adresse_Depot = PaletteToGo.Adresse_Depot,
                Palette = PaletteToGo.Identifiant,
                Lot = PaletteToGo.Lot ?? 0,
            });
        }

        /// <summary>Adds a line's amounts and weights to its order's totals.</summary>
        private void Find(Vue_Commande_Client_List cde, Vue_Detail_Commande_Client_List det)
        {
            // A null line total or VAT rate counts as 0. From an empty order, a line of total 50
            // at rate 5.5 gives Total 50, Total_TVA 2.75 and Total_TTC 52.75; each call adds to
            // the running sums.
            cde.Total += det.Total ?? 0d;
            cde.Total_TVA += (det.Total ?? 0d) * (det.TVA_Valeur ?? 0d) / 100d;
            // Recomputed from the running sums, so it stays consistent after every added line.
            cde.Total_TTC = cde.Total + cde.Total_TVA;
        }

        /// <summary>Creates, on the order of the remaining quantities, a line of the pallet's article for the given quantity.</summary>
        private async Task CreateLigneCR(Vue_Palette_List_Light pal, double quantite, Vue_Commande_Client_List commande)
        {
            // With no order for the remaining quantities, nothing is created and nothing is
            // reported.
            if (commande == null)
                return;
            // Only the order, article and quantity are set; every other field of the new line
            // keeps its default.
            await DataAccessService.Current.Detail_Commande_ClientDataStore.AddEntityAsync(new Detail_Commande_Client { Commande_Client = commande.Identifiant, Article = pal.Article, Quantite = quantite });
        }

        /// <summary>True when the pallet being picked has left its address since it was proposed.</summary>
        private async Task<bool> ControleMvt()
        {
            // No proposed pallet counts as not moved.
            if (PaletteToGo == null)
                return false;
            var palette = await DataAccessService.Current.PaletteDataStore.GetViewItemAsync(PaletteToGo.Identifiant);
            // If the store no longer finds the pallet, its null address differs from a set
            // address, so the pallet counts as moved.
            return palette?.Adresse_Depot != PaletteToGo.Adresse_Depot;
        }

        private async Task<Stock_Query> GetTypedQueryForClient(long depot)
        {
            // Built from the given depot and the selected order's client, or a null client when no
            // order is selected.
            return await Task.FromResult(new Stock_Query(depot, Selected_Commande?.Client));
        }
    }
}
