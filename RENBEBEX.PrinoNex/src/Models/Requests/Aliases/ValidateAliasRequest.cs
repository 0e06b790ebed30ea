/*
 * Input for checking an alias: its name, an object id, an optional importer and the same filter
 * fields as AliasRequest.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Aliases
{
    public class ValidateAliasRequest
    {
        /// <summary>
        /// Unlike AliasRequest's Id, this one is nullable, so a request can leave it unset.
        /// </summary>
        public int? Id { get; set; }

        public int ObjectId { get; set; }

        public string Name { get; set; } = string.Empty;

        public int? ImporterId { get; set; }

        public int? FilterSamplePointId { get; set; }

        public int? FilterVariableId { get; set; }

        public int? FilterDataSourceId { get; set; }

        public int? FilterSampleTypeId { get; set; }

        public int? FilterDataQualifierId { get; set; }

        public string? FilterTestMethod { get; set; }

        /// <summary>
        /// Get-only and typed as IEnumerable, so this type offers no Add; the 5 only sets the
        /// list's initial capacity.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> FilterUserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
    }
}
