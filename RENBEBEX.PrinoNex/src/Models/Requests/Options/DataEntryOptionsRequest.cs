/*
 * Holds three data entry switches, all false on a new instance until set.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class DataEntryOptionsRequest
    {
        public bool UseSamplePointLongName { get; set; }

        public bool AutomaticallyApprove { get; set; }

        public bool TimeCompulsory { get; set; }
    }
}
