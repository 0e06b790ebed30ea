/*
 * Holds validation figures for a variable at a sample point. These are the physical and expected
 * minimum and maximum, plus the last and next readings, each as both a number and text. Every
 * field is nullable.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VariableValidationResponse
    {
        public int? SamplePointId { get; set; }
        public int? VariableId { get; set; }
        public double? PhysicalMin { get; set; }
        public double? PhysicalMax { get; set; }
        public double? LastReadingValue { get; set; }
        public string? LastReading { get; set; }
        public double? NextReadingValue { get; set; }
        public string? NextReading { get; set; }
        public double? MinExpected { get; set; }
        public double? MaxExpected { get; set; }
    }
}
