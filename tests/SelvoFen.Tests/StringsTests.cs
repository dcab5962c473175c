using SelvoFen.Strings.Enums;
using Xunit;

namespace SelvoFen.Tests
{
    public class StringsTests
    {
        [Fact]
        public void ResourceKeysKeepTheirPositions()
        {
            Assert.Equal(0, (int)ResourceKeys.Entreprise_Formulaire_Header_Email_Entreprise);
            Assert.Equal(1, (int)ResourceKeys.Generer_Commandes_Depot_Don);
        }
    }
}
