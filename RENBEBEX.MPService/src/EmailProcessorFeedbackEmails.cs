/*
 * Holds the optional sender reply and the always-notify e-mail for one incoming e-mail.
 */
namespace RENBEBEX.MPService
{
    public class EmailProcessorFeedbackEmails
    {
        public OutgoingEmail ResponseToSender;
        public OutgoingEmail ResponseToAlwaysNotifyList;
    }
}
