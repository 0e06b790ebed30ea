/*
 * Describes a sample template folder with its name and the templates it holds as int-to-text
 * pairs.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    public class SampleTemplateFolderResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? Name { get; set; }

        /// <summary>
        /// Get-only and starts empty; entries are added in place.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> SampleTemplates { get; } = [];
    }
}
