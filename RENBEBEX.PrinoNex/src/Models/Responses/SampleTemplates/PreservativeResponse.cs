/*
 * Carries a preservative's id and name, with the name starting empty rather than null, on top of
 * the StandardEntityResponse members.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    public class PreservativeResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;
    }
}
