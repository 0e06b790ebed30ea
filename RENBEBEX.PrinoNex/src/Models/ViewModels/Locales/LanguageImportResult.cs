/*
 * Holds a success flag and an error collection that starts empty and cannot be replaced because it
 * has no setter.
 */
using System.Collections.ObjectModel;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Locales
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
