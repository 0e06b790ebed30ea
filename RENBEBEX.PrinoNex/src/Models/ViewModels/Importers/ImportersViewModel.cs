/*
 * Holds language choices in a get-only list that is created empty, and a default culture that
 * starts as an empty string.
 */
using RENBEBEX.BOL.Domain.Translations;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Importers
{
    public class ImportersViewModel
    {
        public ICollection<Language> Languages { get; } = new List<Language>();
        public string DefaultCulture { get; set; } = string.Empty;
    }
}
