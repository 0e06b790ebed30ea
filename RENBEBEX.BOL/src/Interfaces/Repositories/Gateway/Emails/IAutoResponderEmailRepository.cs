using RENBEBEX.BOL.Domain.Emails;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    /// <summary>
    /// Contract for the outgoing auto reply email log.
    /// </summary>
    public interface IAutoResponderEmailRepository
    {
        /// <summary>
        /// Gets the email log seqrch results.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        Task<IEnumerable<OutgoingEmail>> GetLogAsync(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets email by the specified id.
        /// </summary>
        /// <param name="id">The identifier.</param>
        Task<Email> GetAsync(int id);
    }
}
