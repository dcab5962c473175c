/*
 * Checks that the resource key enum keeps its numeric positions and that `Translation` returns the
 * resource text for a key.
 */
using SelvoFen.Strings.Enums;
using SelvoFen.Strings.Helpers;
using SelvoFen.Strings.Resources;
using Xunit;

namespace SelvoFen.Tests
{
    public class StringsTests
    {
        [Fact]
        public void ResourceKeysKeepTheirPositions()
        {
            // The numeric values of these keys must stay fixed, since code reading keys by
            // position relies on them.
            Assert.Equal(0, (int)ResourceKeys.Entreprise_Formulaire_Header_Email_Entreprise);
            Assert.Equal(1, (int)ResourceKeys.Generer_Commandes_Depot_Don);
        }

        [Fact]
        public void TranslationReadsTheAppResourcesText()
        {
            // The translated text must be non-empty and equal to the `AppResources` property of
            // the same name.
            var text = Translation.GetTranslation(ResourceKeys.Abonnement_Module_Title);
            Assert.False(string.IsNullOrEmpty(text));
            Assert.Equal(AppResources.Abonnement_Module_Title, text);
        }
    }
}
