/*
 * Reports an import's success and errors; Errors is get-only, so callers add to the collection the
 * constructor creates.
 */
using System.Collections.ObjectModel;

namespace RENBEBEX.PrinoNex.Models.Translation
{
    public class LanguageImportResult
    {
        public LanguageImportResult()
        {
            Errors = new Collection<LanguageImportError>();
        }
        public bool Success { get; set; }
        public Collection<LanguageImportError> Errors { get; }
    }
}
