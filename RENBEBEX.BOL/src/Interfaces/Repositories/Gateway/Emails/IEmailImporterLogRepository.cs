/*
 * Declares the e-mail importer log: a date-range search with an optional text filter, and adding
 * entries. It also declares per-e-mail entries, the last run date and run errors.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailImporterLogRepository
    {
        Task<IEnumerable<EmailImporterEmailLog>?> GetLogAsync(DateTime fromDate, DateTime toDate, string? search);
        /// <summary>
        /// The message parameter is nullable.
        /// </summary>
        Task AddAsync(EmailImporterLog? message);
        Task<IEnumerable<EmailImporterEmailLog>?> GetAsync(int incomingEmailId);
        Task<DateTime?> GetLastRunDateAsync();
        Task<IEnumerable<EmailImporterEmailLog>?> GetRunErrorsAsync();
    }
}
