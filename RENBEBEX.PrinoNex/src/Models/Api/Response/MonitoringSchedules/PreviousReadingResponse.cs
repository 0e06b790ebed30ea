/*
 * One earlier reading of a variable, giving its date and text value.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class PreviousReadingResponse
    {
        public DateTime Date { get; set; }

        public string Value { get; set; }
    }
}
