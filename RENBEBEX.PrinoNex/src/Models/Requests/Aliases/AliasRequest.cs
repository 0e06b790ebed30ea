/*
 * Describes an alias by id and name, with an optional importer. It also carries optional filters
 * on sample point, variable, data source, sample type, data qualifier, test method and
 * user-defined values.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Aliases
{
    public class AliasRequest
    {
        public int Id { get; set; }

        public string? Name { get; set; }

        public int? ImporterId { get; set; }

        public string? ImporterName { get; set; }

        public int? FilterSamplePointId { get; set; }

        public int? FilterVariableId { get; set; }

        public int? FilterDataSourceId { get; set; }

        public int? FilterSampleTypeId { get; set; }

        public int? FilterDataQualifierId { get; set; }

        public string? FilterTestMethod { get; set; }

        /// <summary>
        /// Get-only and created empty, so callers add pairs to this list instead of replacing it.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> FilterUserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
    }
}
