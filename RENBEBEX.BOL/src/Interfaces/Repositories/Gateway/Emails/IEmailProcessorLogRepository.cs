/*
 * Declares reading email processor log entries between two dates with a search string, and writing
 * one entry; reads return EmailLog while writes take EmailProcessorLog.
 */
using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailProcessorLogRepository
    {
        Task<IEnumerable<EmailLog>> GetAsync(DateTime fromDate, DateTime toDate, string search);

        Task LogAsync(EmailProcessorLog message);
    }
}
