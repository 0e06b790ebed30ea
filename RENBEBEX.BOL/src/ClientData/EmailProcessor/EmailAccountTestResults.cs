/*
 * Holds the result of testing an email account: a success flag and an exception message for
 * receiving, and the same pair for sending.
 */
using System.Web;


namespace RENBEBEX.BOL.ClientData.EmailProcessor
{
    public class EmailAccountTestResults
    {
        public bool ReceiveEmailTestResult { get; set; }
        public bool SendEmailTestResult { get; set; }
        public string ReceiveExceptionMessage { get; set; }
        public string SendExceptionMessage { get; set; }
    }
}
