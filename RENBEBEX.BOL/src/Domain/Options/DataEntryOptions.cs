/*
 * Three boolean data-entry switches, all false until configuration sets them.
 */
namespace RENBEBEX.BOL.Domain.Options
{
    public class DataEntryOptions
    {
        public bool UseSamplePointLongName { get; set; }

        public bool AutomaticallyApprove { get; set; }

        public bool TimeCompulsory { get; set; }
    }
}
