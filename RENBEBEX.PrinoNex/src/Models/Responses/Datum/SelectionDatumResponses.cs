/*
 * Groups response shapes for data point selection and threshold views: a data point's properties
 * with its history entries, a breach row and a page of breach rows, and a threshold limit row with
 * its table wrapper. Only BreachTablePageResponse has logic, a constructor that sets its three
 * values.
 */
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Datum
{
    public class DataPointPropertiesResponse
    {
        /// <summary>
        /// Holds the domain DatumHistory object itself, not a DatumHistoryResponse, so its shape
        /// follows the domain type.
        /// </summary>
        public DatumHistory? DataPoint { get; set; }

        public IEnumerable<KeyValuePair<long, DateTime>>? DataHistories { get; set; }
    }

    public class BreachDetailsResponse 
    {
        public string SamplePointName { get; set; }
        public string VariableName { get; set; }
        public string ThresholdName { get; set; }
        public long DataPointId {  get; set; }
        public DateTime Date { get; set; }
        public int Status { get; set; }
        public string BreachLevel { get; set; }
        public string DataValue { get; set; }
        public string ThresholdRuleName { get; set; }
    }

    public class BreachTablePageResponse
    {
        /// <summary>
        /// The page count, last row and rows are set only here; the private setters keep them from
        /// being changed outside the class.
        /// </summary>
        public BreachTablePageResponse(ICollection<BreachDetailsResponse> data, long lastPage, long lastRow)
        {
            Last_page = lastPage;
            Data = data;
            LastRow = lastRow;
        }

        public long Last_page { get; private set; }

        public long LastRow { get; private set; }

        public ICollection<BreachDetailsResponse> Data { get; private set; }
    }

    public class ThresholdLimitResponse
    {
        public long Id { get; set; }
        public int ThresholdId { get; set; }
        public int ThresholdRuleId { get; set; }
        public string RuleName { get; set; }
        public double? LowerLimit { get; set; }
        public double? UpperLimit { get; set; }
        public bool IsExceedance { get; set; }
        public bool IsBreach { get; set; }
        public int ThresholdLevelTypeId {  get; set; }
        /// <summary>
        /// Nullable, so a limit row may carry no breach importance at all.
        /// </summary>
        public BOL.Domain.Enums.Thresholds.BreachImportance? BreachLimit { get; set; }
        public string ViewLink { get; set; }
        public bool IsIndirectBreach { get; set; }
    }

    public class ThresholdTableResponse
    {
        public IEnumerable<ThresholdLimitResponse> Data { get; set; }
    }
}
