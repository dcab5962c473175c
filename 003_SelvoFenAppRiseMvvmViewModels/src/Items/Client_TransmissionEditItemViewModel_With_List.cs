using System;
using System.Threading.Tasks;
using ReactiveUI.Fody.Helpers;
using SelvoFen.App.Services;
using SelvoFen.App.Rise.Mvvm.ViewModels.Items.Base;
using SelvoFen.Entities;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.Items
{
    /// <summary>
    /// Edit form for the contact a client's contracts are transmitted to: the account's
    /// Customer_Foresight (mail and professional tag). The 'Return to Work' update
    /// (Contrats_VentePageViewModel.MAJRepContratAsync) opens it as a dialog when that mail or tag
    /// is missing, with SelectedClient set to the account.
    /// </summary>
    public class Client_TransmissionEditItemViewModel_With_List : ObservableEditItemViewModel<Customer_Foresight>
    {
        public Client_TransmissionEditItemViewModel_With_List(Customer_Foresight item = null, string identifierFromAnotherModule = null)
            : base(item, x => x?.Identifiant, "Contact de transmission", "Contact de transmission", x => x?.Compte, identifierFromAnotherModule)
        {
            Identifiant = new();
            Compte = new();
            Mail = new();
            Tag_Pro = new();
            EndConstructor();
        }

        [Reactive] public VerificationField<long> Identifiant { get; set; }
        [Reactive] public VerificationField<string> Compte { get; set; }
        [Reactive] public VerificationField<string> Mail { get; set; }
        [Reactive] public VerificationField<string> Tag_Pro { get; set; }

        /// <summary>
        /// The account (client code) the contact is entered for.
        /// </summary>
        public string SelectedClient
        {
            get { return Compte?.Value; }
            set { Compte.Value = value; }
        }

        /// <summary>
        /// Updates when editing an existing contact, otherwise adds it.
        /// </summary>
        public override async Task<Tuple<bool, long>> SaveAsync()
        {
            if (IsEditing)
            {
                return await DataAccessService.Current.Customer_ForesightDataStore.UpdateEntityAsync(toAddOrUpdate);
            }
            else
            {
                return await DataAccessService.Current.Customer_ForesightDataStore.AddEntityAsync(toAddOrUpdate);
            }
        }
    }
}
