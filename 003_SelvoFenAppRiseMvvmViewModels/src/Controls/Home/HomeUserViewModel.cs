/*
 * Shows the signed-in user's employee record, department, profile picture and last connection date
 * on the home screen. The constructor stores the user and derives the read-only display properties
 * from the settable reactive ones. SomeStuffToDoBeforeEndLoaded then loads data in a fixed order,
 * updating LoadingText before each group of steps. The department lookup reads the Salarie loaded
 * just before it, and the picture lookup reads that Salarie's photo file id. Loading the last
 * connection also stores the current time, so the date shown is the one from the previous visit.
 */
namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Home
{
    using System;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using SelvoFen.App.Extensions.Entities;
    using SelvoFen.App.Services;
    using SelvoFen.Attributes;
    using SelvoFen.Entities;
    using SelvoFen.Entities_Lists;
    using SelvoFen.Strings.Enums;
    using SelvoFen.Strings.Helpers;
    using ReactiveUI;
    using ReactiveUI.Fody.Helpers;
    using Splat;

    public class HomeUserViewModel : ObservableViewModel
    {
        private const string DEFAULT_PICTURE_PROFILE_PATH = "/SelvoFen.App.Rise.Win;component/Images/Default/Default_User_Profile.jpg";

        #region Properties

        [Reactive]
        public Utilisateur Utilisateur { get; set; }

        [Reactive]
        public Salarie Salarie { get; set; }

        [Reactive]
        public Service Service { get; set; }

        [ObservableAsProperty]
        public string Firstname { get; }

        [ObservableAsProperty]
        public string Lastname { get; }

        [ObservableAsProperty]
        public string ServiceName { get; }

        /// <summary>
        /// A null value means no earlier connection was found in the local cache, and it drives
        /// IsFirstConnection.
        /// </summary>
        [Reactive, StringFormat("{0:dd/MM/yyyy}")]
        public DateTime? LastConnection { get; set; }

        [ObservableAsProperty]
        public bool IsFirstConnection { get; }

        [Reactive]
        public string PictureProfilePath { get; set; }

        [Reactive]
        public IBitmap PictureProfile { get; set; }

        [ObservableAsProperty]
        public bool IsPictureProfile { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="HomeUserViewModel"/>.
        /// </summary>
        /// <param name="utilisateur">Utilisateur associe a ce model.</param>
        public HomeUserViewModel(Utilisateur utilisateur) : base()
        {
            this.Utilisateur = utilisateur;
            this.Salarie = null;
            this.Service = null;
            this.LastConnection = null;
            this.PictureProfilePath = DEFAULT_PICTURE_PROFILE_PATH;
            this.PictureProfile = null;

            #region ObservableAsProperty

            // LastConnection starts as null, so IsFirstConnection reads true until
            // LoadLastConnectionAsync finds a stored date.
            this.WhenAnyValue(x => x.LastConnection).Select(x => !x.HasValue).ToPropertyEx(this, x => x.IsFirstConnection);
            // Lastname and Firstname become null whenever Salarie is null. The surname is
            // upper-cased for display.
            this.WhenAnyValue(x => x.Salarie).Select(x => x?.Nom.ToUpper()).ToPropertyEx(this, x => x.Lastname);
            this.WhenAnyValue(x => x.Salarie).Select(x => x?.Prenom).ToPropertyEx(this, x => x.Firstname);
            this.WhenAnyValue(x => x.Service).Select(x => x?.Libelle).ToPropertyEx(this, x => x.ServiceName);
            // Becomes false whenever LoadPictureProfileAsync clears the picture or the employee
            // has no photo file.
            this.WhenAnyValue(x => x.PictureProfile).Select(x => x != null).ToPropertyEx(this, x => x.IsPictureProfile);

            #endregion

            this.EndConstructor();
        }

        /// <inheritdoc/>
        public override async Task SomeStuffToDoBeforeEndLoaded()
        {
            this.LoadingText = Translation.GetTranslation(ResourceKeys.LOADING_MY_DATA);
            // Salarie must be loaded before the department, because LoadServiceAsync reads
            // Salarie.Service.
            await this.LoadSalarieAsync();
            await this.LoadServiceAsync();

            this.LoadingText = Translation.GetTranslation(ResourceKeys.LOADING_MY_PICTURE_PROFILE);
            // This runs after the employee is loaded because it reads Salarie.Fichier_Photo.
            await this.LoadPictureProfileAsync();

            this.LoadingText = Translation.GetTranslation(ResourceKeys.LOADING_LAST_CONNECTION);
            await this.LoadLastConnectionAsync();
        }

        /// <inheritdoc/>
        protected override void InitializeMoreCommands()
        {
        }

        private async Task LoadSalarieAsync()
        {
            // A missing user or a user with no linked employee id clears Salarie, and the
            // department is then cleared as well.
            if (this.Utilisateur == null || this.Utilisateur.Salarie == null)
            {
                this.Salarie = null;
            }
            else
            {
                this.Salarie = await DataAccessService.Current.SalarieDataStore.GetViewItemAsync(this.Utilisateur.Salarie ?? 0);
            }
        }

        private async Task LoadServiceAsync()
        {
            // With no employee or no department id, Service is set to null, which also makes
            // ServiceName null.
            if (this.Salarie == null || this.Salarie.Service == null)
            {
                this.Service = null;
            }
            else
            {
                this.Service = await DataAccessService.Current.ServiceDataStore.GetViewItemAsync(this.Salarie.Service.Value);
            }
        }

        private async Task LoadPictureProfileAsync()
        {
            // The old picture is cleared first, so an employee without a photo never shows the
            // previous image.
            this.PictureProfile = null;

            if (this.Salarie?.Fichier_Photo != null)
            {
                await DataAccessService.Current.FichierDataStore.DownloadDataForMockAsync();

                // The returned item is cast to Vue_Fichier_List so that LoadImageAsync can turn
                // the file record into a bitmap.
                Vue_Fichier_List vfl = (Vue_Fichier_List)await DataAccessService.Current.FichierDataStore.GetViewItemAsync(this.Salarie.Fichier_Photo.Value);
                this.PictureProfile = await vfl.LoadImageAsync();
            }
        }

        private async Task LoadLastConnectionAsync()
        {
            // The stored date is read before it is overwritten. For example, if the previous visit
            // stored 01/03, that date is displayed, and then the current time is saved for the
            // next visit.
            this.LastConnection = await Services.LocalCacheService.Current.LastConnectionCacheStore.GetLastConnectionDate(this.Utilisateur);
            await Services.LocalCacheService.Current.LastConnectionCacheStore.SetLastConnectionDate(DateTime.Now, this.Utilisateur);
        }
        #endregion
    }
}
