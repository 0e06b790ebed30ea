/*
 * Pairs a reading's date with its value, which is kept as text.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class PreviousReadingResponse
    {
        public DateTime Date { get; set; }
        public string Value { get; set; } = null!;
    }
}
