using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Entities;
using SelvoFen.Tests;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    // In the back end's collection only to run apart from the other tests that set the connected user.
    [Collection(BackendFixture.Collection)]
    public class VueMaintenanceViewModelTests
    {
        [Fact]
        public void MaintenanceScreen_OffersTheMaintenanceTilesOnlyToAdmin01()
        {
            ShellViewModel.Current.ConnectedUser = new Utilisateur { Matricule = "ADMIN01" };
            Assert.Equal(4, new VueMaintenanceViewModel().ModulesMaintenance.Count);

            ShellViewModel.Current.ConnectedUser = new Utilisateur { Matricule = "U042" };
            Assert.Empty(new VueMaintenanceViewModel().ModulesMaintenance);
        }
    }
}
