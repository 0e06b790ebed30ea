/*
 * Request to translate a list of items into a target language, with a resource file location; the
 * item list starts empty.
 */
using System.Collections.Generic;
using System.Web;

using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class TranslationModel
    {
        public List<TranslationItem> itemsToTranslate { get; set; } = new List<TranslationItem>();
        public string targetLanguage { get; set; }
        public string resxLocation { get; set; }

    }

}
