/*
 * Declares the lifecycle of email alerts: listing, lookup by id or name, add and update,
 * associations, delete and restore. Add and update return an int and take the acting user's
 * principalities.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Emails;
	using RENBEBEX.BOL.Domain.Infrastructure;
	using RENBEBEX.BOL.Domain.Users;

    public interface IEmailAlertRepository
    {
        /// <summary>
        /// The parameterless overload returns id-name pairs, while GetAsync(int) returns a full
        /// EmailAlert.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAsync();

        /// <summary>
        /// Deleted alerts are listed as id-name pairs, the ids RestoreAsync takes.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();

        Task<EmailAlert> GetAsync(int alertId);

        Task<int> UpdateAsync(EmailAlert alert, UserPrincipalities userPrincipalities);

        Task<int> AddAsync(EmailAlert emailAlert, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int emailAlertId);

        Task<EmailAlert> GetByNameAsync(string name);

        Task DeleteAsync(int id, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int id, UserPrincipalities userPrincipalities);
    }
}
