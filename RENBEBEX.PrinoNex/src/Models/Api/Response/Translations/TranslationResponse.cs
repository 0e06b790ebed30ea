/*
 * A culture name, an optional last-modified time and a string-to-string dictionary of translated
 * content.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Translations
{
    public class TranslationResponse
    {
        public string Culture { get; set; }
        public DateTime? LastModified { get; set; }
        public Dictionary<string, string> Content { get; set; }
    }
}
