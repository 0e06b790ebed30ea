/*
 * Describes one import error as a resource key plus free-text detail.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Locales
{
    public class LanguageImportError
    {
        public string MessageResourceKey { get; set; }
        public string Detail { get; set; }
    }
}
