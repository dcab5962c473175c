/*
 * Keeps the form values and the carrier list for the rate update dialog. The constructor sets
 * every field to a default and calls EndConstructor. Initialize_0_LoadListsAsync then queues the
 * carrier fetch that fills the choice list.
 */
using SelvoFen.App.Services;
using SelvoFen.Entities_Lists;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static SelvoFen.App.Rise.Mvvm.Verifications;

namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Asks the carrier, the validity dates and the increase used to build a carrier's new rates.
    /// Type_Majoration true means Majoration is a percentage, false a fixed amount. The opener
    /// builds the new rates once Result is true.
    /// </summary>
    public class AskInformationsMAJ_Tarif_TransporteurWindowViewModel : ObservableWindowViewModel
    {
        #region Properties

        public VerificationField<DateTime> Date_Debut { get; set; }

        public VerificationField<DateTime> Date_Fin { get; set; }

        public VerificationField<Vue_Transporteur_List> Transporteur { get; set; }

        public VerificationField<double> Majoration { get; set; }

        public VerificationField<bool> Type_Majoration { get; set; }

        [Reactive]
        public List<Vue_Transporteur_List> List_Transporteurs { get; set; }

        #endregion Properties

        #region Constructors

        public AskInformationsMAJ_Tarif_TransporteurWindowViewModel() : base("MAJ du tarif transporteur")
        {
            // Both dates start at today. The carrier starts unset. The increase starts at 0 in
            // percentage mode, since Type_Majoration true means percent.
            Date_Debut = InitializeVerificationField(DateTime.Today);
            Date_Fin = InitializeVerificationField(DateTime.Today);
            // The type argument is written out because a bare null gives the compiler nothing to
            // infer the field type from.
            Transporteur = InitializeVerificationField<Vue_Transporteur_List>(null);
            Majoration = InitializeVerificationField(0d);
            Type_Majoration = InitializeVerificationField(true);
            List_Transporteurs = new List<Vue_Transporteur_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            // The false argument is passed through unchanged. A null result becomes an empty list,
            // so the bound list is never null.
            AddLoadListTask(async () => List_Transporteurs = (await DataAccessService.Current.TransporteurDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Transporteur_List>());
        }

        #endregion Override Methods
    }
}
