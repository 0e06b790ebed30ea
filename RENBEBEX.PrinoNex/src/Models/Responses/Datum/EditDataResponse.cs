/*
 * Groups result shapes for checking pending data. CheckPendingDataResponse pairs optional
 * validation rules with a list of breaches, and the rules give expected bounds, decimal places and
 * the neighbouring earlier and later values. CalculationTableResponse wraps any row type in a Data
 * property.
 */
using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Datum
{
    public class CheckPendingDataResponse
    {
        public VariableValidationRulesResponse? Limits { get; set; }

        /// <summary>
        /// Starts as an empty list, so Breaches is not null when no breach is added.
        /// </summary>
        public IEnumerable<PendingDataBreachResponse> Breaches { get; set; } = new List<PendingDataBreachResponse>();
    }

    public class VariableValidationRulesResponse
    {
        public double? MinExpected { get; set; }
        public double? MaxExpected { get; set; }
        public int? DecimalPlaces { get; set; }

        public DateTime? PreviousDate { get; set; }
        public string? PreviousTextValue { get; set; }
        public double? PreviousNumericValue { get; set; }

        public DateTime? NextDate { get; set; }
        public string? NextTextValue { get; set; }
        public double? NextNumericValue { get; set; }
    }

    public class CalculationTableResponse<T>
    {
        public IEnumerable<T> Data { get; set; }
    }
}
