namespace SelvoFen.App.Rise.Mvvm.ViewModels.WindowControls
{
    /// <summary>
    /// Window to choose a client, a depot and a delivery address for a sales contract.
    /// Contrat_VenteEditItemViewModel.Commands.cs only names it (using static) and uses none of its
    /// members, so it holds none yet.
    /// </summary>
    public class CoolChoice_Client_Depot_AdresseWindowViewModel
    {
    }
}
