/*
 * Declares asynchronous retrieval of conditions for one obligation in a database, given the user's
 * principalities.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Filters
{
    public interface IObligationConditionFilterManager
    {
        Task<IEnumerable<ObligationConditionResponse>> GetConditionsByObligationIdAsync(UserPrincipalities userPrincipalities, int databaseId, int obligationId);
    }
}
