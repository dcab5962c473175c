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
    /// Edits the header of one sales contract: dates, label and status. The fields start from the
    /// contract; the status is chosen among the contract statuses of the data store. The opener
    /// copies the fields back once Result is true.
    /// </summary>
    public class AskInformationsContratVenteWindowViewModel : ObservableWindowViewModel
    {
        private readonly long statut_Contrat_Initial;

        #region Properties

        public VerificationField<DateTime> Date_Debut { get; set; }

        public VerificationField<DateTime> Date_Fin { get; set; }

        public VerificationField<string> Libelle { get; set; }

        public VerificationField<Vue_Statut_Contrat_List> Statut_Contrat { get; set; }

        [Reactive]
        public List<Vue_Statut_Contrat_List> List_Statut_Contrat { get; set; }

        #endregion Properties

        #region Constructors

        public AskInformationsContratVenteWindowViewModel(Vue_Contrat_Vente_List contrat) : base("Informations du contrat " + (contrat?.Libelle ?? string.Empty))
        {
            statut_Contrat_Initial = contrat?.Statut_Contrat ?? 0;

            Date_Debut = InitializeVerificationField(contrat?.Date_Debut ?? DateTime.Today);
            Date_Fin = InitializeVerificationField(contrat?.Date_Fin ?? DateTime.Today);
            Libelle = InitializeVerificationField(contrat?.Libelle);
            Statut_Contrat = InitializeVerificationField<Vue_Statut_Contrat_List>(null);
            List_Statut_Contrat = new List<Vue_Statut_Contrat_List>();

            EndConstructor();
        }

        #endregion Constructors

        #region Override Methods

        public override async Task Initialize_0_LoadListsAsync()
        {
            await base.Initialize_0_LoadListsAsync();

            AddLoadListTask(async () =>
            {
                List_Statut_Contrat = (await DataAccessService.Current.Statut_ContratDataStore.GetViewItemsAsync(false))?.ToList() ?? new List<Vue_Statut_Contrat_List>();
                // The contract's own status is the starting choice.
                Statut_Contrat.Value = List_Statut_Contrat.FirstOrDefault(x => x.Identifiant == statut_Contrat_Initial);
            });
        }

        #endregion Override Methods
    }
}
