/*
 * Links importer events to an email alert: reads the links, clears every link for the alert at
 * once, and adds links one importer event id at a time.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Emails;

    public interface IEmailAlertImporterEventRepository
    {
        Task<IEnumerable<EmailAlertImporterEvent>> GetForAsync(int emailAlertId);

        /// <summary>
        /// Removes every importer event link for the alert; there is no single-link removal.
        /// </summary>
        Task RemoveAllAsync(int emailAlertId);

        Task AddAsync(int emailAlertId, int importerEventId);
    }
}
