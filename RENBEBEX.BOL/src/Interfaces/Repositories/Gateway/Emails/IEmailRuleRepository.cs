/*
 * Declares e-mail rule storage: listing, fetching by id or name, saving, deleting, restoring and
 * listing deleted rules. It also declares an import summary over a date range.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IEmailRuleRepository
    {
        Task<IEnumerable<EmailRule>?> GetAllAsync();
        /// <summary>
        /// SaveAsync returns an int and is the only write here that takes UserPrincipalities.
        /// </summary>
        Task<int> SaveAsync(EmailRule rule, UserPrincipalities userPrincipalities);
        Task<IEnumerable<ImportSummaryItem>?> ImportSummaryAsync(DateTime fromDate, DateTime toDate);
        Task<EmailRule?> GetAsync(int ruleId);
        Task DeleteAsync(int ruleId);
        Task<EmailRule?> GetByNameAsync(string name);
        Task<IEnumerable<EmailRule>?> GetAllDeletedAsync();
        Task RestoreAsync(int ruleId);
    }
}
