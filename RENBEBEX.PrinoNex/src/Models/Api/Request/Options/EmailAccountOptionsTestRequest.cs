/*
 * Holds the same email account fields as the save request, with the same 0 to 3 authentication
 * range, plus one SendToEmail address.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class EmailAccountOptionsTestRequest
    {
        public string AccountName { get; set; }
        public string Password { get; set; }
        public string AgentName { get; set; }
        public string SMTPServer { get; set; }
        public string Footer { get; set; }
        public string EmailAddress { get; set; }
        [Range(0, 3)]
        public int Authentication { get; set; }
        public int OutgoingPort { get; set; }
        public byte Encryption { get; set; }
        /// <summary>
        /// Only this variant has this field. The two classes share no base type, so a field added
        /// to one must be added to the other by hand.
        /// </summary>
        public string SendToEmail { get; set; }
    }
}
