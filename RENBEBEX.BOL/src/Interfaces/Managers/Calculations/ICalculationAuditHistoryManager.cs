/*
 * Reads audit history for a calculation, chosen by its id together with its calculation type.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface ICalculationAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int calculationId, CalculationType calculationType);
}
