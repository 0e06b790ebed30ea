/*
 * Holds three data entry flags for long names, automatic approval and compulsory time.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class DataEntryOptionsResponse
    {
        public bool UseSamplePointLongName { get; set; }
        public bool AutomaticallyApprove { get; set; }
        public bool TimeCompulsory { get; set; }
    }
}
