/*
 * Edit-form view model for a file record. It holds the identifier, byte content, MIME type, name
 * and add date as verification fields. When the view supplies an `OpenFile` delegate, picking a
 * file copies the chosen stream into `Contenu` and derives the name and MIME type from the path.
 * The base class gets an identifier selector, a name selector and resource keys.
 * `Initialize_5_VerificationRules` then requires content, a non-blank MIME type and name, and a
 * date. `SaveBaseAsync` writes the final name onto the item and stamps the add date.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Strings.Enums;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using Microsoft.Win32;
using Newtonsoft.Json;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Enums;
using System.IO;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base
{
    public class BaseFichierEditItemViewModel<T> : ObservableEditItemViewModel<T> where T : Fichier, new()
    {
        private VerificationField<Int64> _Identifiant;

        [Reactive]
        public VerificationField<Int64> Identifiant
        {
            get { return _Identifiant; }
            set { this.RaiseAndSetIfChanged(ref _Identifiant, value); }
        }

        private VerificationField<byte[]> _Contenu;

        [Reactive]
        public VerificationField<byte[]> Contenu
        {
            get { return _Contenu; }
            set { this.RaiseAndSetIfChanged(ref _Contenu, value); }
        }

        private VerificationField<string> _MIME_TYPE;

        [Reactive]
        public VerificationField<string> MIME_TYPE
        {
            get { return _MIME_TYPE; }
            set { this.RaiseAndSetIfChanged(ref _MIME_TYPE, value); }
        }

        private VerificationField<string> _Nom_Fichier;

        [Reactive]
        public VerificationField<string> Nom_Fichier
        {
            get { return _Nom_Fichier; }
            set { this.RaiseAndSetIfChanged(ref _Nom_Fichier, value); }
        }

        /// <summary>
        /// Plain string rather than a verification field; it is set only by a successful pick and
        /// is read by `SaveBaseAsync` to decide the saved name.
        /// </summary>
        private string _NomFichierSelectionne;

        [Reactive]
        public string NomFichierSelectionne
        {
            get { return _NomFichierSelectionne; }
            set { this.RaiseAndSetIfChanged(ref _NomFichierSelectionne, value); }
        }

        private VerificationField<DateTime> _Date_Ajout_Fichier;

        [Reactive]
        public VerificationField<DateTime> Date_Ajout_Fichier
        {
            get { return _Date_Ajout_Fichier; }
            set { this.RaiseAndSetIfChanged(ref _Date_Ajout_Fichier, value); }
        }

        public BaseFichierEditItemViewModel(T item, string identifierFromAnotherModule = null) : base(item,
                                                                                                      x =>
                                                                                                      {
                                                                                                          // Identifier selector handed to the base; it yields
                                                                                                          // null when the item is not an
                                                                                                          // `EntityWithoutCreationInformations`.
                                                                                                          Entities.Base.EntityWithoutCreationInformations entityWithoutCreationInformations = x as Entities.Base.EntityWithoutCreationInformations;
                                                                                                          return entityWithoutCreationInformations?.Identifiant;
                                                                                                      },
                                                                                                      ResourceKeys.Identifier,
                                                                                                      ResourceKeys.Document_Name,
                                                                                                      x => x?.Nom_Fichier,
                                                                                                      identifierFromAnotherModule)

        {
            Identifiant = new VerificationField<Int64>();
            Contenu = new VerificationField<byte[]>();
            MIME_TYPE = new VerificationField<string>();
            Nom_Fichier = new VerificationField<string>();
            // A new form starts with the add date set to the construction time, so the date rule
            // passes without user input.
            Date_Ajout_Fichier = new VerificationField<DateTime>(DateTime.Now);
        }

        #region Commands

        public ReactiveUI.ReactiveCommand<object, Unit> PickAFileCommand { get; private set; }

        /// <summary>
        /// Must be assigned by the view before the pick command can do anything; it returns the
        /// chosen path and an open stream, or null when nothing was chosen.
        /// </summary>
        public Func<Tuple<string, Stream>> OpenFile { get; set; }

        private async void PickAFileAsync(object sender)
        {
            if (OpenFile != null)
            {
                Tuple<string, Stream> openFile = OpenFile.Invoke();

                if (openFile != null)
                {

                    try
                    {
                        // Keeps the text after the last backslash, so "C:\docs\rapport.pdf" gives
                        // "rapport.pdf" and then the extension "pdf"; a name with no dot yields
                        // the whole name as the extension.
                        Nom_Fichier.Value = openFile.Item1.Split('\\').Last();
                        NomFichierSelectionne = Nom_Fichier.Value;
                        string ext = Nom_Fichier.Value.Split('.').Last();
                        MIME_TYPE.Value = MimeTypes.GetMimeType(ext);

                        // The buffer is sized from the stream's `Length`, so the delegate has to
                        // return a stream that reports its length.
                        Contenu.Value = new byte[openFile.Item2.Length];
                        await openFile.Item2.ReadAsync(Contenu.Value, 0, Contenu.Value.Length);

                    }
                    catch ( Exception )
                    {
                        // On any failure the name and content are cleared, so the not-null content
                        // rule flags the form; `MIME_TYPE` and `NomFichierSelectionne` keep
                        // whatever was already assigned.
                        Nom_Fichier.Value = string.Empty;
                        Contenu.Value = null;
                    }
                    finally
                    {
                        // The stream from `OpenFile` is disposed here whether reading succeeded or
                        // not.
                        openFile.Item2?.Dispose();
                    }
                }
            }
        }

        private void InitializePickAFileCommand()
        {
            PickAFileCommand = Command.Create<object>(PickAFileAsync, this, null, null);
        }

        protected override void InitializeMoreCommands()
        {
            // Hook called by the base class to add this form's commands to its own.
            InitializePickAFileCommand();
        }

        #endregion

        #region Initialize

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();
        }

        /// <summary>
        /// File forms have no entity-specific step after the base's WhenAny setup.
        /// </summary>
        public override async Task Initialize_4_FromEntitySpecifics_AfterInitiateWhenAny( T item )
        {
            await Task.Delay(0);
        }

        public override async Task Initialize_5_VerificationRules( T item )
        {
            await base.Initialize_5_VerificationRules(item);
            // Each rule replaces the field's current rule after the base rules are set.
            Contenu.ResetVerificationRule(x => Verifications.Object.NotNull(x));
            MIME_TYPE.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
            Nom_Fichier.ResetVerificationRule(x => Verifications.String.NotEmptyOrWhitespace(x));
            Date_Ajout_Fichier.ResetVerificationRule(x => Verifications.DateTimePicker.NotEmpty(x));
        }
        #endregion

        public async Task SaveBaseAsync( T item )
        {
            await Task.Delay(0);
            // The add date is stamped on the inherited `toAddOrUpdate` entity, not on `item`.
            toAddOrUpdate.Date_Ajout_Fichier = DateTime.Now;
            if ( NomFichierSelectionne != null )
            {
                // Appends the picked file's name in parentheses unless the edited name already
                // contains it (case-sensitive): name "Rapport" with pick "rapport.pdf" saves
                // "Rapport(rapport.pdf)", while "rapport.pdf" saves unchanged.
                item.Nom_Fichier = Nom_Fichier.Value + ( Nom_Fichier.Value.Contains(NomFichierSelectionne) ? string.Empty : "(" + NomFichierSelectionne + ")" );
            }
            else
            {
                item.Nom_Fichier = Nom_Fichier.Value;
            }
        }
    }
}
