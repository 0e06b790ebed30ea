/*
 * Saves an obligation condition link on behalf of a user id, returning a bool.
 */
using RENBEBEX.BOL.ClientData.Obligations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    public interface IObligationConditionThresholdRepository
    {
        bool Save(ObligationConditionLink obligationConditionLink, int mp5UserId);
    }
}
