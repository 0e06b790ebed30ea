/*
 * Lists, adds and removes contacts on one email alert; removal is by contact id, while adding
 * takes a whole EmailAlertContact.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
    public interface IEmailAlertContactRepository
    {
        Task<IEnumerable<EmailAlertContact>> GetForAsync(int emailAlertId);

        Task RemoveAsync(int emailAlertId, int contactId);

        Task AddAsync(int emailAlertId, EmailAlertContact contact);
    }
}
