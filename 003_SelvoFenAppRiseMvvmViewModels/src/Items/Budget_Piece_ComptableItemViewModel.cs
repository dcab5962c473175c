/*
 * Item view model for one accounting document of a budget, filled from a
 * Vue_Budget_Piece_Comptable_List row and exposing its fields as reactive properties for binding.
 * Both constructors set the document type choices and the parent edit view model before calling
 * EndConstructor. The parent is needed later: during FK loading the attached invoice file is
 * looked up in the parent's File_Laps list. OpenFactureCommand writes that file's bytes to a
 * temporary file, opens it with the associated program, and deletes it once that program exits.
 */
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities;
using SelvoFen.Entities.Base;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    public class Budget_Piece_ComptableItemViewModel : ObservableItemViewModel<Vue_Budget_Piece_Comptable_List, Budget_Piece_Comptable>
    {
        [ReactiveAttribute]
        public long Identifiant { get; set; }
        [ReactiveAttribute]
        public string Type_Piece { get; set; }
        [ReactiveAttribute]
        public string Numero_Piece { get; set; }
        [ReactiveAttribute]
        public string Numero_Interne { get; set; }
        [ReactiveAttribute]
        public DateTime? Date_Piece { get; set; }
        [ReactiveAttribute]
        public DateTime? Date_Affectation { get; set; }
        [ReactiveAttribute]
        public double? Montant { get; set; }
        [ReactiveAttribute]
        public string Commentaire { get; set; }
        [ReactiveAttribute]
        public long? RFA { get; set; }
        [ReactiveAttribute]
        public long? Budget { get; set; }
        [ReactiveAttribute]
        public long? Contrat_Prestataire { get; set; }
        [ReactiveAttribute]
        public long? Visite_Prestataire { get; set; }
        [ReactiveAttribute]
        public List<string> ListType_Piece { get; set; }
        [ReactiveAttribute]
        public ObservableEditItemViewModel myParent { get; set; }
        [ReactiveAttribute]
        public Vue_FILE_LAPS_List Fichier_Facture { get; set; }

        /// <summary>
        /// Created in InitializeMoreCommands through Command.Create, bound to
        /// OpenFactureCommandAsync.
        /// </summary>
        public ReactiveCommand<object, Unit> OpenFactureCommand { get; private set; }
        #region constructors
        /// <summary>
        /// Parameterless path: there is no parent argument, so the parent is fetched from
        /// ByPassService_WithReturn under the ObservableEditInstance key.
        /// </summary>
        public Budget_Piece_ComptableItemViewModel() : base()
        {
            // Allowed values for Type_Piece, set before EndConstructor like myParent.
            ListType_Piece = new List<string> { "F", "A" };
            myParent = ByPassService_WithReturn.Current.Get<ObservableEditItemViewModel>(ByPassService_WithReturn_Keys.ObservableEditInstance);

            EndConstructor();
        }
        
        public Budget_Piece_ComptableItemViewModel(Vue_Budget_Piece_Comptable_List item, ObservableEditItemViewModel parent) : base(item)
        {
            ListType_Piece = new List<string> { "F", "A" };
            myParent = parent;

            EndConstructor();
        }

        #endregion
        /// <summary>
        /// Does nothing when no invoice file is attached or no content can be obtained.
        /// </summary>
        private async void OpenFactureCommandAsync(object sender)
        {
            if (Fichier_Facture != null)
            {
                // Uses content already held by the list item and only queries the FILE_LAPS data
                // store by identifier when it is null.
                var Contenu = Fichier_Facture.Contenu ?? await DataAccessService.Current.FILE_LAPSDataStore.GetContentAsync(Fichier_Facture.Identifiant);
                if (Contenu != null)
                {
                    // Keeps the text after the last dot, so "facture.v2.pdf" gives "pdf"; a name
                    // without a dot is kept whole as the extension.
                    var extension = Fichier_Facture.Nom_Fichier.Split('.').Last();
                    // A random name in the temp folder avoids clashing with other opened files,
                    // while the original extension lets the shell choose the program.
                    string filename = Path.Combine(Path.GetTempPath(), Helpers.FilenameGenerator.GenerateRandomName(25) + "." + extension);
                    File.WriteAllBytes(filename, Contenu);
                    Process process = null;
                    // The process is started through the dispatcher's RunOnUI; the variable stays
                    // null unless the start succeeds.
                    DispatcherService.Current.RunOnUI(() =>
                    {
                        try
                        {
                            // Passing a file path starts whatever program is associated with its
                            // extension; any start failure is swallowed, leaving process null.
                            process = Process.Start(filename);
                        }
                        catch (Exception)
                        {
                        }
                    });
                    if (process != null)
                    {
                        // Deletes the temporary copy when the viewer exits; a failed delete is
                        // ignored.
                        process.Exited += (s, e) =>
                        {
                            try
                            {
                                File.Delete(filename);
                            }
                            catch (Exception)
                            {
                            }
                        };
                        // Exited is raised only once EnableRaisingEvents is true; it is set after
                        // the handler is attached.
                        process.EnableRaisingEvents = true;
                    }
                }
            }
        }
        void InitializeOpenFactureCommand()
        {
            OpenFactureCommand = Command.Create<object>(OpenFactureCommandAsync, this);
        }
        protected override void InitializeMoreCommands()
        {
            InitializeOpenFactureCommand();
        }
        #region InitializeAliases

        public override async Task Initialize_0_LoadListsAsync()
        {
            #region Lists Loading
            #endregion /Lists Loading
            await base.Initialize_0_LoadListsAsync();
        }
        /// <summary>
        /// After base loading, the invoice is matched by Fichier_Facture identifier in the parent's
        /// File_Laps list. It stays null if the parent, the list, its value or a matching entry is
        /// missing.
        /// </summary>
        public override async Task Initialize_1_FKAsync(Vue_Budget_Piece_Comptable_List item)
        {
            await base.Initialize_1_FKAsync(item);
            #region FK Loading
            // Getting the corresponding Fichier_Facture
            Fichier_Facture = myParent?.File_Laps?.Value?.FirstOrDefault(x => x.Identifiant == item?.Fichier_Facture);
            #endregion /FK Loading
        }
        public override async Task Initialize_2_NNAsync(Vue_Budget_Piece_Comptable_List item)
        {
            #region NotNotify Properties Loading
            #endregion /NotNotify Properties Loading
            await base.Initialize_2_NNAsync(item);
        }
        /// <summary>
        /// The pipeline steps 0, 2, 3 and 4 here add nothing and only call the base implementation.
        /// </summary>
        public override async Task Initialize_3_WhenAnyAsync(Vue_Budget_Piece_Comptable_List item)
        {
            #region WhenAny
            #endregion /WhenAny
            await base.Initialize_3_WhenAnyAsync(item);
        }
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(Vue_Budget_Piece_Comptable_List item)
        {
            #region FromEntitySpecifics_AfterInitiateWhenAny
            #endregion /FromEntitySpecifics_AfterInitiateWhenAny
            await base.Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny(item);
        }
        #endregion
    }
}
