/*
 * Maintains which obligations belong to an obligation group by passing the group id, then the
 * obligation id, to context methods run through AsyncHelper.Async. Unlike the condition link
 * repositories, neither adding nor removing takes a user.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.DAL.Entities.Obligations;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationGroupObligationRepository : BaseRepository, IObligationGroupObligationRepository, IAssociationRepository<int>
    {
        public ObligationGroupObligationRepository(Lazy<DataDBContext> context) : base(context)
        {

        }

        public Task<IEnumerable<int>> GetForAsync(int obligationGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                // Projects each obligation row to its lObligationID, so callers get ids only.
                return Context.GetObligationsForGroup(obligationGroupId).Select(x => x.lObligationID);
            });
        }

        public Task AddAsync(int obligationGroupId, int obligationId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddObligationForGroup(obligationGroupId, obligationId);
            });
        }

        public Task RemoveAsync(int obligationGroupId, int obligationId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveObligationForGroup(obligationGroupId, obligationId);
            });
        }
    }
}
