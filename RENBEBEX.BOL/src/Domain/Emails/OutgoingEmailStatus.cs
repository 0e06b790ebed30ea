namespace RENBEBEX.BOL.Domain.Emails
{
    /// <summary>
    /// Byte values of OutgoingEmailRecipient.Status (the recipient yStatus column). The e-mail sender
    /// (RENBEBEX.MP5Email) stores 0 pending, 1 sent, 2 failed and sends again only while the value stays 0, so a
    /// new recipient and one reset for a retry both start at 0 (0 is also Pending in the gateway's
    /// Domain.Enums.Emails.EmailStatus).
    /// </summary>
    public static class OutgoingEmailStatus
    {
        public const byte New = 0;

        public const byte NotSent = 0;
    }
}
