/*
 * Declares one asynchronous call that returns audit history entries for an obligation id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
	public interface IObligationAuditManager
	{
		Task<IEnumerable<AuditHistory>> GetHistoryAsync(int obligationId);
	}
}
