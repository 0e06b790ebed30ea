/*
 * Pairs an email with one recipient; each instance is one pending send.
 */
namespace RENBEBEX.MP5Email
{
    internal class EmailToSend
    {
        public int Id { get; set; }
        public int EmailRecipientId { get; set; }
    }
}
