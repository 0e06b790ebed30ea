/*
 * Validation limits for one variable at a sample point: physical and expected ranges, plus the
 * last and next readings, each given as a number and as text. Every field may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VariableValidationResponse
    {
        public int? SamplePointId { get; set; }

        public int? VariableId { get; set; }

        public double? PhysicalMin { get; set; }

        public double? PhysicalMax { get; set; }

        public double? LastReadingValue { get; set; }

        public string LastReading { get; set; }

        public double? NextReadingValue { get; set; }

        public string NextReading { get; set; }

        public double? MinExpected { get; set; }

        public double? MaxExpected { get; set; }
    }
}
