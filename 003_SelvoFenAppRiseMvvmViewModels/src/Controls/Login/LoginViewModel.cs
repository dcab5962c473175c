using System;
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Rise.Mvvm.Commands;
using SelvoFen.App.Services;
using SelvoFen.InternalEntities;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Controls.Login
{
    /// <summary>
    /// The sign-in zone the shell shows at start: the user's login and password, and the command
    /// that signs in through the back end. A successful sign-in hands the user to the shell, whose
    /// start-up then goes on.
    /// </summary>
    public class LoginViewModel : ReactiveObject
    {
        [Reactive] public string Username { get; set; }

        [Reactive] public string Password { get; set; }

        [Reactive] public bool ShowLoginForm { get; set; }

        [Reactive] public bool IsLoading { get; set; }

        [Reactive] public string LoadingText { get; set; }

        /// <summary>
        /// True from the sign-in until the shell has finished opening; back to false when the
        /// sign-in fails.
        /// </summary>
        [Reactive] public bool IsSignIn { get; set; }

        public ReactiveCommand<Unit, Unit> SignInCommand { get; private set; }

        public LoginViewModel()
        {
            Username = string.Empty;
            Password = string.Empty;
            LoadingText = string.Empty;

            SignInCommand = Command.CreateFromTask(SignInAsync, this);
        }

        private async Task SignInAsync()
        {
            IsSignIn = true;

            try
            {
                var result = await DataAccessService.Current.SignInDataStore.SignIn(new SignInUser(Username, Password));

                if (result.Item1)
                {
                    ShellViewModel.Current.ConnectedUser = result.Item2;
                    return;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            IsSignIn = false;
        }
    }
}
