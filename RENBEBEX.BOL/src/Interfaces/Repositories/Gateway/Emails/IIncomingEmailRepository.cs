/*
 * Declares incoming e-mail storage: lookup by external id or int id, a date-range report list,
 * saving, and fetching the next unprocessed e-mail.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IIncomingEmailRepository
    {
        /// <summary>
        /// receivedDate is nullable, so the external id can be looked up without a date.
        /// </summary>
        Task<IncomingEmail?> GetByExternalIdAsync(string externalId, DateTime? receivedDate);
        Task<IncomingEmail?> GetAsync(int incomingEmailId);
        Task<IEnumerable<IncomingEmailReport>?> GetAllAsync(DateTime fromDate, DateTime toDate);
        Task<int> SaveAsync(IncomingEmail email);
        /// <summary>
        /// The nullable result means callers must handle the case where no e-mail is returned.
        /// </summary>
        Task<IncomingEmail?> GetNextUnprocessedAsync();
    }
}
