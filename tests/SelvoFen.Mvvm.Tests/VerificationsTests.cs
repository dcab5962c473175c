/*
 * Checks the Verifications helpers, whose checks return a tuple of an OK or KO flag and a message.
 * And stops at the first failure, AndMaxSize also fails on length, and the Or variant tries
 * another value after a failure.
 */
using SelvoFen.App.Rise.Mvvm;
using Xunit;

namespace SelvoFen.Mvvm.Tests
{
    public class VerificationsTests
    {
        [Fact]
        public void Checks_GiveTheFailureFlagAndAMessage()
        {
            // A single space counts as empty.
            Assert.Equal(Verifications.KO, Verifications.String.NotEmptyOrWhitespace(" ").Item1);
            Assert.NotEmpty(Verifications.String.NotEmptyOrWhitespace(" ").Item2);
            Assert.Equal(Verifications.OK, Verifications.String.NotEmptyOrWhitespace("A").Item1);
            // 12 lies outside 0–10.
            Assert.Equal(Verifications.KO, Verifications.Double.Between(12, 0, 10).Item1);
        }

        [Fact]
        public void AndStopsAtTheFirstFailure_OrTriesTheNextRule()
        {
            var failed = Verifications.String.NotEmptyOrWhitespace("");

            // The same failed tuple comes back, and the throwing rule is never run.
            Assert.Same(failed, failed.And(() => throw new System.Exception("not run")));
            // "ABCD" is 4 characters, over the maximum of 3, though not empty.
            Assert.Equal(Verifications.KO, Verifications.AndMaxSize(Verifications.String.NotEmptyOrWhitespace("ABCD"), "ABCD", 3).Item1);
            Assert.Equal(Verifications.OK, failed.OrNotEmptyOrWhitespace("B").Item1);
        }
    }
}
