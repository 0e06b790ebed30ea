/*
 * Runs a recalculation from the given parameters on behalf of the acting user.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface IRecalculateManager
{
    Task RecalculateAsync(CalculationRecalculateParameters parameters, UserPrincipalities userPrincipalities);
}
