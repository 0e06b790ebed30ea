/*
 * One row of a data listing. It holds the sample point, variable and source, each as an id with a
 * name, plus the recorded date, text, optional numeric value and tag. It also carries sample and
 * lab details, a data id, and an optional breach limit and breach info.
 */
#nullable enable
namespace RENBEBEX.BOL.Domain.Data
{
    public class DataListItem
    {
        public int SamplePointId { get; set; }
        public string Site { get; set; }
        public string SamplePointName { get; set; }
        public int VariableId { get; set; }
        public string VariableFullName { get; set; }
        public int SourceId { get; set; }
        public string Source { get; set; }
        public DateTime RecordedDate { get; set; }
        public string? Text { get; set; }
        public double? NumericValue { get; set; }
        public string? Tag { get; set; }
        public string? SampleRef { get; set; }
        public string? SampleType { get; set; }
        public string? LabRef { get; set; }
        public long DataId { get; set; }
        public string? SampleComment { get; set; }
        public string? DataQualifier { get; set; }
        public int? BreachLimit { get; set; }
        public string? BreachInfo { get; set; }
    }
}
