using SelvoFen.App.Services;
using SelvoFen.Entities;
using ReactiveUI.Fody.Helpers;
using System;
using System.Threading.Tasks;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks the connected user for his mood of the day. On validation the answer is saved in the
    /// social barometer, marked as given at connection or at disconnection, and the opener's
    /// action runs (the main window closes itself through it).
    /// </summary>
    public class AskMoodWindowViewModel : ObservableWindowViewModel
    {
        private readonly bool connexion;
        private readonly Func<Task> whatToDoWhenValidated;

        #region Properties

        [Reactive]
        public int? Mood { get; set; }

        [Reactive]
        public string Commentaire { get; set; }

        #endregion Properties

        #region Constructors

        /// <param name="isConnexion">True when asked at connection, false at disconnection.</param>
        /// <param name="actionWhenValidated">Run once the mood is saved; may be null.</param>
        public AskMoodWindowViewModel(bool isConnexion, Func<Task> actionWhenValidated) : base("Comment vous sentez-vous aujourd'hui ?")
        {
            connexion = isConnexion;
            whatToDoWhenValidated = actionWhenValidated;
            Mood = null;
            Commentaire = string.Empty;

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task<bool> ValidateAsync()
        {
            var barometre = new Barometre_Social
            {
                Identifiant = 0,
                Utilisateur = ShellViewModel.Current?.ConnectedUser?.Identifiant ?? 0,
                Date_Mood = DateTime.Now,
                Mood = Mood,
                Commentaire = Commentaire,
                Connexion_Deconnexion = connexion,
            };

            var saved = await DataAccessService.Current.Barometre_SocialDataStore.AddEntityAsync(barometre);

            await base.ValidateAsync();

            if (saved?.Item1 == true && whatToDoWhenValidated != null)
            {
                await whatToDoWhenValidated();
            }

            return true;
        }

        #endregion Override Methods
    }
}
