/*
 * Byte values stored in a recipient's Status column.
 */
namespace RENBEBEX.MP5Email
{
    internal enum EmailRecipientStatus
    {
        Pending = 0,
        /// <summary>
        /// ProcessEmails sets only Success and Failure; it never writes Pending.
        /// </summary>
        Success = 1,
        Failure = 2
    }
}
