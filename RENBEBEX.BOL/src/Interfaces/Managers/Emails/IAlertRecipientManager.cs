using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    /// <summary>
    /// Log, settings and retry handling for alert emails that are handed to the Daily Alert Service
    /// to send.
    /// </summary>
    public interface IAlertRecipientManager
    {
        /// <summary>
        /// Get a list of Alert Recipient log items
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        Task<IEnumerable<AlertRecipientLogItem>> GetLogAsync(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Get an alert recipient email
        /// </summary>
        /// <param name="emailId"></param>
        /// <returns></returns>
        Task<AlertRecipientEmail> GetAsync(int emailId);

        /// <summary>
        /// Gets all contacts with email addresses
        /// </summary>
        /// <returns>(contactId, name list)</returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetContactsAsync();

        /// <summary>
        /// Get settings for Alert Recipients
        /// </summary>
        /// <returns></returns>
        Task<AlertRecipientSettings> GetSettingsAsync();

        /// <summary>
        /// Save settings for Alert Recipients
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        Task SaveSettingsAsync(AlertRecipientSettings settings);

        /// <summary>
        /// Add an email to the Outgoing Email Recipients table to be processed by the Daily Alert Service
        /// </summary>
        /// <param name="outgoingEmailRecipient"></param>
        /// <returns></returns>
        Task AddRecipientAsync(OutgoingEmailRecipient outgoingEmailRecipient);

        /// <summary>
        /// Retry an email recipient
        /// </summary>
        /// <param name="recipientId"></param>
        /// <returns></returns>
        Task RetryRecipientAsync(int recipientId);
    }
}
