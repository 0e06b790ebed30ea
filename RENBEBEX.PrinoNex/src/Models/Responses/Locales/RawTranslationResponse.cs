/*
 * Adds to TranslationResponse a two-level CoreObjectNames map, keyed first by int and then by
 * string, and a non-nullable Timestamp.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Locales
{
    public class RawTranslationResponse : TranslationResponse
    {
        public Dictionary<int, Dictionary<string, string>> CoreObjectNames { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
