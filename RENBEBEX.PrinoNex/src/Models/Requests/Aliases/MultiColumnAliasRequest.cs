/*
 * Names an alias and gives optional sample point, variable, data source, sample type, data
 * qualifier and auto import ids. Name starts as an empty string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Aliases
{
    public class MultiColumnAliasRequest
    {
        public int Id { get; set; }

        public string Name  { get; set; } = string.Empty;

        public int? SamplePointId { get; set; }

        public int? VariableId { get; set; }

        public int? DataSourceId { get; set; }

        public int? SampleTypeId { get; set; }

        public int? DataQualifierId { get; set; }

        public int? AutoImportId { get; set; }
    }
}
