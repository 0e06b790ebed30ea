/*
 * Declares reads of the alert recipient log over a date range, and of one logged e-mail by id.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IAlertRecipientsLogRepository
    {
        Task<IEnumerable<AlertRecipientLogItem>?> GetLogAsync(DateTime fromDate, DateTime toDate);
        Task<AlertRecipientEmail?> GetAsync(int emailId);
    }
}
