/*
 * Describes one import error by a message resource key and detail text.
 */
namespace RENBEBEX.PrinoNex.Models.Translation
{
    public class LanguageImportError
    {
        public string MessageResourceKey { get; set; }
        public string Detail { get; set; }
    }
}
