using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    /// <summary>
    /// Email alerts are soft-deleted; the associations shown are the objects that use an alert.
    /// </summary>
    public interface IEmailAlertManager
    {
        /// <summary>
        /// Lists the objects linked to the alert, so they can be reviewed before a delete.
        /// </summary>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int id);
        /// <summary>Retrieves the list of email alerts</summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAsync();
        /// <summary>Retrieves all the email alert by the provided id</summary>
        Task<EmailAlert> GetAsync(int id);
        /// <summary>Validate alert name doesn't already exist</summary>
        Task<EmailAlert> GetByNameAsync(string name);
        /// <summary>Retrieves the list of deleted email alerts</summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync();
        /// <summary>Updates existing email alert</summary>
        Task<int> UpdateAsync(EmailAlert alert, UserPrincipalities userPrincipalities);
        /// <summary>Adds new email alert</summary>
        Task<int> AddAsync(EmailAlert alert, UserPrincipalities userPrincipalities);
        /// <summary>Mark email alert as deleted</summary>
        Task DeleteAsync(int id, UserPrincipalities userPrincipalities);
        /// <summary>Restores email alert that is marked as deleted</summary>
        Task RestoreAsync(int id, UserPrincipalities userPrincipalities);
    }
}
