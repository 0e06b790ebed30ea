/*
 * Declares async saving and lookup of incoming emails, their importer log entries, and the
 * importer's last run date.
 */
using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    public interface IEmailImporterManager
    {
        /// <summary>
        /// Looks an email up by an external id string, with an optional received date.
        /// </summary>
        Task<IncomingEmail> GetByExternalIdAsync(string externalId, DateTime? receivedDate);
        Task<int> SaveAsync(IncomingEmail incomingEmail);
        Task<IEnumerable<EmailImporterEmailLog>> GetAsync(int emailId);
        Task<IEnumerable<EmailImporterEmailLog>> GetLogAsync(DateTime fromDate, DateTime toDate, string search);
        Task<DateTime?> GetLastRunDateAsync();
    }
}
