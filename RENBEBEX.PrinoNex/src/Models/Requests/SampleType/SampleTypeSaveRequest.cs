/*
 * Carries the fields saved for a sample type, including nested AliasRequest items; unlike the
 * data-contract requests, it has no serialization attributes.
 */
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Requests.SampleType
{
    public class SampleTypeSaveRequest
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public string? Description { get; set; }

        public int? SpecialRuleId { get; set; }

        public IEnumerable<AliasRequest>? Aliases { get; set; }

        public bool IsNoSampleType { get; set; }
    }
}
