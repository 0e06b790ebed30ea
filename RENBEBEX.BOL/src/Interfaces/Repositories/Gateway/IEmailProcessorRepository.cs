/*
 * Declares email processor operations: reading and deleting rules, the time of the last run, and
 * keeping three address lists (alerts, always-notify and response whitelist). It also fetches logs
 * for one incoming email and retries an email. Most members are synchronous, and only the last two
 * return tasks.
 */
using RENBEBEX.BOL.ClientData.Emails;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EmailLog = RENBEBEX.BOL.Domain.Emails.EmailLog;
using EmailRule = RENBEBEX.BOL.Domain.Emails.EmailRule;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IEmailProcessorRepository
    {
        EmailRule GetSingleEmailRule(int ruleId);

        void DeleteRule(int ruleId);

        /// <summary>
        /// The nullable return leaves room for the case where no run has been recorded.
        /// </summary>
        DateTime? GetLastEmailProcessorRan();

        IEnumerable<EmailRule> GetAllEmailRules();

        IEnumerable<tblEmailAlertRecipient> GetAllEmailAlertRecipients();

        IEnumerable<tblEmailProcessorResponseWhitelist> GetResponseWhiteList();

        IEnumerable<tblEmailProcessorAlwaysNotify> GetAlwaysNotifyList();

        /// <summary>
        /// Each add takes an address string and returns an int, while the matching delete takes an
        /// int rather than the address.
        /// </summary>
        int AddRecipientToEmailAlerts(string emailAddress);

        int AddRecipientToAlwaysNotify(string emailAddress);

        int AddRecipientToResponseWhitelist(string emailAddress);

        void DeleteRecipientFromResponseWhitelist(int emailId);

        void DeleteRecipientFromEmailAlerts(int emailId);

        void DeleteRecipientFromAlwaysNotify(int emailId);

        Task<IEnumerable<EmailLog>> GetEmailLogsForSingleEmailAsync(int incomingEmailId);

        Task EmailRetryAsync(int id);
    }
}
