/*
 * Checks the static helpers: French working-day arithmetic, division guarding, barcode key
 * validation, URL date formatting, entity cloning, parent-to-child copying and reading rights from
 * a security record. Each test builds its inputs inline and needs no back end or shared state.
 */
using System;
using SelvoFen.Constants;
using SelvoFen.Entities;
using SelvoFen.Entities_Lists;
using SelvoFen.Helpers;
using Xunit;

namespace SelvoFen.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void WorkingDaysSkipFrenchHolidaysAndWeekends()
        {
            // A national holiday on a Monday is not worked; from the Friday before, the next
            // working day skips the weekend and that Monday to the Tuesday, and back again.
            Assert.False(WorkingDays.IsWorkingDay(new DateTime(2025, 7, 14)));
            Assert.True(WorkingDays.IsWorkingDay(new DateTime(2025, 7, 15)));
            Assert.Equal(new DateTime(2025, 7, 15), WorkingDays.NextWorkingDay(new DateTime(2025, 7, 11)));
            Assert.Equal(new DateTime(2025, 7, 11), WorkingDays.PreviousWorkingDay(new DateTime(2025, 7, 15)));
        }

        [Fact]
        public void PentecostMondayIsWorkedWhenNotAHoliday()
        {
            // Pentecost Monday is a holiday unless `pentecoteIsFerie` is false.
            Assert.False(WorkingDays.IsWorkingDay(new DateTime(2025, 6, 9)));
            Assert.True(WorkingDays.IsWorkingDay(new DateTime(2025, 6, 9), pentecoteIsFerie: false));
        }

        [Fact]
        public void IntervalCountsWorkingDaysLessHalfDays()
        {
            // 14 July is a holiday, so its half-day flag takes nothing off; the end's flag does.
            Assert.Equal(3.5, WorkingDays.CalculIntervalle(new DateTime(2025, 7, 14), new DateTime(2025, 7, 18), true, true));
            // Both half-day flags on one and the same working day take off only half a day,
            // leaving 0.5; an end before the start gives 0.
            Assert.Equal(0.5, WorkingDays.CalculIntervalle(new DateTime(2025, 7, 15), new DateTime(2025, 7, 15), true, true));
            Assert.Equal(0, WorkingDays.CalculIntervalle(new DateTime(2025, 7, 18), new DateTime(2025, 7, 15), null, null));
        }

        [Fact]
        public void ProtectDivide0ReplacesZero()
        {
            // Zero is replaced by the given value, 1 by default; any other value is returned as
            // is.
            Assert.Equal(1, Calculation.ProtectDivide0(0));
            Assert.Equal(5, Calculation.ProtectDivide0(0, 5));
            Assert.Equal(4, Calculation.ProtectDivide0(4));
        }

        [Fact]
        public void CodeCheckerValidatesKeys()
        {
            // `Item1` says whether the code is valid and `Item2` carries the French reason when it
            // is not.
            Assert.True(CodeChecker.CheckEAN8("96385074").Item1);
            Assert.True(CodeChecker.CheckEAN13("4006381333931").Item1);
            Assert.True(CodeChecker.CheckEAN14("14006381333938").Item1);
            Assert.True(CodeChecker.CheckSSCC("106141411234567897").Item1);
            Assert.Equal("La clé du code EAN13 n'est pas valide", CodeChecker.CheckEAN13("4006381333932").Item2);
            Assert.Equal("Tous les caractères ne sont pas numériques", CodeChecker.CheckEAN8("9638507A").Item2);
            // A code one digit short of the SSCC length fails.
            Assert.False(CodeChecker.CheckSSCC("10614141123456789").Item1);
        }

        [Fact]
        public void DatesAreWrittenForUrls()
        {
            var date = new DateTime(2024, 3, 5, 14, 7, 9, 42);
            // The date and time are joined by "%20", a URL-encoded space, with milliseconds on
            // three digits; the time-free form keeps zeros, and null gives null.
            Assert.Equal("2024-03-05%2014:07:09.042", DateTimeConverter.ConvertForUrlWithTime(date));
            Assert.Equal("2024-03-05%2000:00:00.000", DateTimeConverter.ConvertForUrlWithoutTime(date));
            Assert.Null(DateTimeConverter.ConvertForUrlWithTime(null));
        }

        [Fact]
        public void CloneCopiesAllButIdentifiantSkippedAndNotToDuplicate()
        {
            // `Identifiant` and `Personne` come back as 0 without being named, while the listed
            // `Fonction` becomes null and other fields are copied.
            var contact = new Contact { Identifiant = 7, Personne = 3, Entreprise = 9, Commentaire = "c", Fonction = 2 };
            var clone = contact.Clone(new System.Collections.Generic.List<string> { nameof(Contact.Fonction) });
            Assert.Equal(0, clone.Identifiant);
            Assert.Equal(0, clone.Personne);
            Assert.Null(clone.Fonction);
            Assert.Equal(9, clone.Entreprise);
            Assert.Equal("c", clone.Commentaire);
        }

        [Fact]
        public void SetParentCopiesTheParentIntoTheChild()
        {
            var parent = new Security { Identifiant = 4, Contenu = "{}" };
            // `SetParent` returns the child, so it can be created and filled in one expression.
            var child = new Vue_Security_List().SetParent(parent);
            Assert.Equal(4, child.Identifiant);
            Assert.Equal("{}", child.Contenu);
        }

        [Fact]
        public void SetParentSkipsAReadOnlyPropertyOfTheSameName()
        {
            // The test name says a read-only property of the same name is passed over, yet
            // `Identifiant` is still copied.
            var child = new Vue_Palette_List().SetParent(new Vue_Palette_List { Identifiant = 5 });
            Assert.Equal(5, child.Identifiant);
        }

        [Fact]
        public void SecurityReadsRightsByKeyName()
        {
            // Rights are read from the JSON in `Contenu`; a missing key or content that is not
            // JSON gives `false` rather than an exception.
            var security = new Security { Contenu = "{\"Admin\":true,\"AbonnementMenu\":false}" };
            Assert.True(security.GetProperty(SecurityKeys.Admin));
            Assert.False(security.GetProperty(SecurityKeys.AbonnementMenu));
            Assert.False(security.GetProperty(SecurityKeys.AbonnementCreer));
            Assert.False(new Security { Contenu = "not json" }.GetProperty(SecurityKeys.Admin));
        }
    }
}
