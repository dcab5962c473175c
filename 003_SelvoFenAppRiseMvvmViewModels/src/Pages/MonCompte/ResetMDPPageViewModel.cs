/*
 * Replaces the password of a Utilisateur. Two verification fields hold the new password and its
 * confirmation, and Initialize_5_VerificationRules gives them their rules. SaveAsync then copies
 * the first field onto the item and updates it through the user data store.
 */
using SelvoFen.App.DataStores;
using SelvoFen.App.Rise.Mvvm.ViewModels.Base;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.App.Services;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;
using static SelvoFen.App.Rise.Mvvm.Verifications.String;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Pages.MonCompte
{
    /// <summary>
    /// ViewModel to reset the user password
    /// </summary>
    public class ResetMDPPageViewModel : ObservableEditItemViewModel<Utilisateur>
    {
        #region Constructors

        /// <summary>
        /// Constructor: the item is the user whose password is replaced.
        /// </summary>
        public ResetMDPPageViewModel(Utilisateur item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, SelvoFen.Strings.Enums.ResourceKeys.ResetMDPPageViewModelTitle, SelvoFen.Strings.Enums.ResourceKeys.ResetMDPPageViewModelTitle, null, identifierFromAnotherModule)
        {
            // Both fields must exist before the verification rules are set, since those rules call
            // methods on them and read Password1.Value.
            Password1 = new();
            Password2 = new();
            EndConstructor();
        }

        #endregion

        #region Inputs
 
        /// <summary>
        /// Password 1
        /// </summary>
        [Reactive]
        public VerificationField<string> Password1 { get; set; }

        /// <summary>
        /// Password 2
        /// </summary>
        [Reactive]
        public VerificationField<string> Password2 { get; set; }

        #endregion

        #region Methods  

        /// <summary>
        /// Initialize verification rules
        /// </summary>
        /// <param name="item">Input item</param>
        public async override Task Initialize_5_VerificationRules(Utilisateur item)
        {
            // Completes at once. Password1 must be non-blank, at most 255 characters, differ from
            // the stored AssociatedItem.Password, and pass the password check. Password2 must pass
            // the same first two checks and equal Password1.Value.
            await Task.Delay(0);
            //#1
            Password1.ResetVerificationRule(x => Verifications.AndIsPassword(Verifications.AndNotEqual(Verifications.AndMaxSize(String.NotEmptyOrWhitespace(x), x, 255), x, AssociatedItem.Password,true),x));
            Password1.AddTestAssocie(Password2);
            //#2
            Password2.ResetVerificationRule(x => Verifications.AndEqual(Verifications.AndMaxSize(String.NotEmptyOrWhitespace(x), x, 255), x, Password1.Value));
        }
        

        /// <summary>
        /// Saving modifications
        /// </summary> 
        public override async Task<System.Tuple<bool, long>> SaveAsync()
        {  
            // Only Password1 is stored. Password2 acts only as a confirmation check against it.
            AssociatedItem.Password = Password1.Value;
            // Returns the data store's tuple unchanged. Other callers read Item1 as the success
            // flag and Item2 as the id.
            return await DataAccessService.Current.UtilisateurDataStore.UpdateEntityAsync(AssociatedItem); 
        }



        #endregion
    }
}
