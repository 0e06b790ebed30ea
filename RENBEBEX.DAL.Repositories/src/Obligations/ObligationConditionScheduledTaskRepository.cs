/*
 * Keeps the links between obligation conditions and scheduled tasks, each method handing the
 * condition id, and the task id where needed, to one context call run through AsyncHelper.Async.
 * Adding a link also records the acting user's update id, while removing one takes no user.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionScheduledTaskRepository : BaseRepository, IObligationConditionScheduledTaskRepository, IObligationConditionAssociationRepository
    {
        public ObligationConditionScheduledTaskRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        /// <summary>
        /// Returns only the ids of the linked tasks, not the tasks themselves.
        /// </summary>
        public Task<IEnumerable<int>> GetForAsync(int obligationConditionId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.GetScheduledTasksForObligationCondition(obligationConditionId);
            });
        }

        public Task AddAsync(int obligationConditionId, int scheduledTaskId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.AddScheduledTaskForObligationCondition(obligationConditionId, scheduledTaskId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        public Task RemoveAsync(int obligationConditionId, int scheduledTaskId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveScheduledTaskForObligationCondition(obligationConditionId, scheduledTaskId);
            });
        }
    }
}
