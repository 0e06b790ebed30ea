/*
 * Extends TranslationResponse with core object names, keyed by int and then by string, and a
 * non-nullable timestamp.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Translations
{
    public class RawTranslationResponse : TranslationResponse
    {
        public Dictionary<int, Dictionary<string, string>> CoreObjectNames { get; set; }
        public DateTime Timestamp { get; set; }
    }
}
