/*
 * Checks that a core object name returned for a resource key replaces that key's text in the
 * loaded translation file.
 */
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Services.Locales;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    public class TranslationFileServiceTests
    {
        [Fact]
        public void LoadFile_CoreObjectNameOfAResourceKey_OverwritesItsText()
        {
            // Any other translation call hands back its first argument unchanged, so only the core
            // object name changes a text.
            var translations = Fake<ITranslationService>.Create((m, a) => m.Name == "GetCoreObjectTranslations"
                ? new[] { new KeyValuePair<string, string>("SessionExpired", "Visit ended") } : a[0]);
            var service = new TranslationFileService(null, null, translations, null, null);

            var response = service.LoadFile("en-GB", null, null, 1);

            Assert.Equal("Visit ended", response.Content["SessionExpired"]);
        }
    }
}
