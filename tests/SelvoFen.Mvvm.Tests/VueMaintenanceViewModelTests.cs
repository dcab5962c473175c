using SelvoFen.App.Rise.Mvvm.Module;
using SelvoFen.App.Rise.Mvvm.ViewModels;
using SelvoFen.Entities;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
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
