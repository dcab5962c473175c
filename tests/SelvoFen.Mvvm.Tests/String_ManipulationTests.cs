using SelvoFen.App.Rise.Mvvm.Helpers;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    public class String_ManipulationTests
    {
        // EAN of a case (01), expiry date (17), batch ended by the group separator (10), net
        // weight with two decimals (3102).
        private const string Scan = "0103012345678900" + "17251231" + "10LOT-7\x1D" + "3102001250";

        [Fact]
        public void ReadsAScannedGS1Code()
        {
            var human = String_Manipulation.GetGS1(Scan);

            Assert.Equal("(01)03012345678900(17)251231(10)LOT-7(3102)0012,50", human.Item1);
            Assert.Equal(string.Empty, human.Item2);
            Assert.Equal("LOT-7", String_Manipulation.GetString(human.Item1, "10"));
            Assert.Equal(human.Item1, String_Manipulation.ResetStringForScan("*SOS*" + Scan + "*EOS*"));
            Assert.StartsWith("*error*", String_Manipulation.GetGS1("1713").Item2);
        }
    }
}
