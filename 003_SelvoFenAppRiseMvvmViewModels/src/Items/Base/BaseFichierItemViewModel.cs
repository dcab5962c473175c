/*
 * List-row view model for a file record. It exposes the name, MIME type, add date and identifier
 * with `Order` values 0 to 3, and keeps the byte content hidden. `OpenFileCommand` writes the
 * content to a temp file that keeps the original extension. It then starts that file with the
 * system's associated program and registers deletion of the temp file for when the launched
 * process exits.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Entities_Lists.Base;
using SelvoFen.Helpers;
using SelvoFen.Strings;
using SelvoFen.Strings.Enums;
using Microsoft.Win32;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using System.Diagnostics;
using System.IO;
using Attributes = SelvoFen.Attributes;
using SelvoFen.App.Rise.Mvvm.Helpers;
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseFichierItemViewModel<TList, T> : ObservableItemViewModel<TList, T> where T : Fichier where TList : IVue_Fichier_List, T, new()
    {
        private Int64 _Identifiant;

        [Reactive, Attributes.Order(3)]
        public Int64 Identifiant
        {
            get { return _Identifiant; }
            set { this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        }

        private string _MIME_Type;

        [Reactive, Attributes.Order(1)]
        public string MIME_Type
        {
            get { return _MIME_Type; }
            set { this.RaiseAndSetIfChanged(ref _MIME_Type, value); }
        }

        private string _Nom_Fichier;

        [Reactive, Attributes.Order(0)]
        public string Nom_Fichier
        {
            get { return _Nom_Fichier; }
            set { this.RaiseAndSetIfChanged(ref _Nom_Fichier, value); }
        }

        private DateTime _Date_Ajout_Fichier;

        [Reactive, Attributes.StringFormat("{0:dd/MM/yyyy}"), Attributes.Order(2)]
        public DateTime Date_Ajout_Fichier
        {
            get { return _Date_Ajout_Fichier; }
            set { this.RaiseAndSetIfChanged(ref _Date_Ajout_Fichier, value); }
        }

        private byte[] _Contenu;

        [Reactive, Attributes.Hide(true)]
        public byte[] Contenu
        {
            get { return _Contenu; }
            set { this.RaiseAndSetIfChanged(ref _Contenu, value); }
        }

        public BaseFichierItemViewModel(TList item) : base(item)
        {
        }

        #region Commands

        [Attributes.Hide(true)]
        public ReactiveUI.ReactiveCommand<object, Unit> OpenFileCommand { get; private set; }
        public async void OpenFileAsync( object sender )
        {
            await Task.Delay(0);
            // Rows without loaded content do nothing when opened.
            if ( Contenu != null )
            {
                // Text after the last dot of the name; with no dot the whole name is used as
                // extension, so the shell may not find a program for it.
                string fichierExtension = Nom_Fichier.Split('.').Last();
                // A generated name in the temp folder avoids clashing with other opened files
                // while keeping the extension that picks the program.
                string filename = Path.Combine(Path.GetTempPath(), $"{FilenameGenerator.GenerateRandomName(25)}.{fichierExtension}");
                File.WriteAllBytes(filename, Contenu);

                // ouverture du fichier dans le logiciel externe
                Process process = null;
                DispatcherService.Current.RunOnUI(() =>
                {
                    try
                    {
                        // A failure to start, such as no program being associated with the
                        // extension, is swallowed and leaves `process` null.
                        process = Process.Start(filename);
                    }
                    catch ( Exception )
                    {
                    }
                });

                // `Process.Start` can also return null when no new process is started; in that
                // case, as on failure, the temp file is not scheduled for deletion.
                if ( process != null )
                {
                    // Attaching the event 
                    process.Exited += new EventHandler(( object s, EventArgs e ) =>
                    {
                        try
                        {
                            // Deletion errors, such as the file still being locked, are ignored
                            // and the temp file stays behind.
                            File.Delete(filename);
                        }
                        catch ( Exception )
                        {
                        }
                    });

                }
            }
        }

        private void InitializeOpenFileCommand()
        {
            OpenFileCommand = Command.Create<object>(OpenFileAsync, this, null, null);
        }

        protected override void InitializeMoreCommands()
        {
            // Hook called by the base class so the row gets its open command.
            InitializeOpenFileCommand();
        }
        #endregion
    }
}
