/*
 * Asynchronously reads OutgoingEmail records. With no access modifier, this interface is visible
 * only inside its own assembly.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
	interface IEmailLogRepository
	{
		Task<IEnumerable<OutgoingEmail>> GetAsync();
	}
}
