using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Locales
{
    public class TranslationResponse
    {
        /// <summary>
        /// E.g., en-GB or fr-FR
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// May be null, in which case we have no translations for this culture at all
        /// </summary>
        public DateTime? LastModified { get; set; }

        /// <summary>
        /// keyed by PrinoNex.Resources.Language
        /// </summary>
        public Dictionary<string, string> Content { get; set; }
    }
}
