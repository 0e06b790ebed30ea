/*
 * Holds a template folder's id, its name and its int-to-text item pairs. Items is get-only and
 * preset to an empty list, so it is never null.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class SampleTemplateFolderRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public IEnumerable<KeyValuePair<int, string>> Items { get; } = new List<KeyValuePair<int, string>>();
    }
}
