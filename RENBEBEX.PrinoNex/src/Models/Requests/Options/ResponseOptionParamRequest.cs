/*
 * Holds one sender type as a plain int rather than an enum, unchecked.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ResponseOptionParamRequest
    {
        public int ResponseToEmailSenderType { get; set; }
    }
}
