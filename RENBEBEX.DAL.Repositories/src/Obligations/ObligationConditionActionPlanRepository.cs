using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    /// <summary>
    /// Also registered as the shared association repository, so it has the same Get, Add and Remove
    /// shape as the completeness checker and monitoring schedule repositories.
    /// </summary>
    public class ObligationConditionActionPlanRepository : BaseRepository, IObligationConditionActionPlanRepository, IObligationConditionAssociationRepository
    {
        public ObligationConditionActionPlanRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        { }

        /// <summary>
        /// Gets the action plans associated with the obligation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition the action plans have been linked to</param>
        /// <returns>An enumerable of action plan ids</returns>
        public Task<IEnumerable<int>> GetForAsync(int obligationConditionId)
        {
            return AsyncHelper.Async(() => Context.GetActionPlansForObligationCondition(obligationConditionId));
        }

        /// <summary>
        /// Links the action plan to the obligation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="actionPlanId">Id of the action plan</param>
        /// <param name="userPrincipalities">The current user</param>
        public Task AddAsync(int obligationConditionId, int actionPlanId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderId = userPrincipalities.GetUpdateDesktopUserId();
                // The current user's id is passed along with the link to the add call.
                Context.AddActionPlanForObligationCondition(obligationConditionId, actionPlanId, desktopProHeaderId);
            });
        }

        /// <summary>
        /// Removes the link between the obligation condition and the given action plan
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="actionPlanId">Id of the action plan</param>
        public Task RemoveAsync(int obligationConditionId, int actionPlanId)
        {
            // Takes no user, unlike AddAsync, so no acting user is passed when the link is
            // removed.
            return AsyncHelper.Async(() => Context.RemoveActionPlanForObligationCondition(obligationConditionId, actionPlanId));
        }
    }
}
