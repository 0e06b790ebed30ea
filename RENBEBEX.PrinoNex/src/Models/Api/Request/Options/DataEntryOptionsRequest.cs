/*
 * Three on/off data entry settings sent together; each is false unless supplied.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class DataEntryOptionsRequest
    {
        public bool UseSamplePointLongName { get; set; }
        public bool AutomaticallyApprove { get; set; }
        public bool TimeCompulsory { get; set; }
    }
}
