/*
 * Holds one alert contact with email, name, formatted email and mobile, all of which may be null,
 * plus a non-nullable bSMS flag.
 */
namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAlertContactResult
    {
        public int lContactId { get; set; }
        public string? sEmailAddress { get; set; }
        public string? sContact { get; set; }
        public string? sFormattedEmail { get; set; }
        public bool bSMS { get; set; }
        public string? sMobile { get; set; }
    }
}
