using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Translations;

namespace RENBEBEX.BOL.ClientData.Translations
{
    public class TranslationCache
    {
        public DateTime GeneratedOn { get; set; }
        /// <summary>
        /// Keyed by translation key; each value is the translated text for that key.
        /// </summary>
        public Dictionary<string, string /* The translation of the translation key*/> TranslatedItems { get; set; }

        /// <summary>
        /// Dictionary of all the overrides. The key is the translation key to be overriden
        /// and the value contains the override and whether it is a core override.
        /// </summary>
        public Dictionary<string, TranslationOverride> Overrides { get; set; }
    }

    /// <summary>
    /// A struct, so reading it from the dictionary gives a copy, and setting a member on that copy
    /// leaves the stored entry unchanged.
    /// </summary>
    public struct TranslationOverride
    {
        public string Override { get; set; }
        public bool IsCore { get; set; }
    }
}
