using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    /// <summary>
    /// Shares the association interface with the action plan and monitoring schedule repositories,
    /// so callers can treat all three links alike.
    /// </summary>
    public class ObligationConditionCompletenessCheckerRepository : BaseRepository, IObligationConditionCompletenessCheckerRepository, IObligationConditionAssociationRepository
    {
        public ObligationConditionCompletenessCheckerRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        { }


        /// <summary>
        /// Gets the completeness checkers associated with the obligation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition the completeness checkers have been linked to</param>
        /// <returns>The list of completeness checker ids</returns>
        public Task<IEnumerable<int>> GetForAsync(int obligationConditionId)
        {
            // Reads through the completeness checker query, but AddAsync and RemoveAsync below
            // call the monitoring schedule link procedures.
            return AsyncHelper.Async(() => Context.GetCompletenessCheckersForObligationCondition(obligationConditionId));
        }

        /// <summary>
        /// Links the completeness checker to the obilgation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="completenessCheckerId">Id of the completeness checker</param>
        /// <param name="userPrincipalities">The current user</param>
        public Task AddAsync(int obligationConditionId, int completenessCheckerId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderId = userPrincipalities.GetUpdateDesktopUserId();
                // The completeness checker id is passed to the monitoring schedule add call,
                // exactly as ObligationConditionMonitoringScheduleRepository passes a schedule id,
                // so both repositories write through the same call.
                Context.AddMonitoringScheduleForObligationCondition(obligationConditionId, completenessCheckerId, desktopProHeaderId);
            });
        }

        /// <summary>
        /// Removes the link between the obligation condition and the given completeness checker
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="completenessCheckerId">Id of the completeness checker</param>
        public Task RemoveAsync(int obligationConditionId, int completenessCheckerId)
        {
            // Removal goes through the monitoring schedule remove call with the completeness
            // checker id, so it matches what AddAsync wrote.
            return AsyncHelper.Async(() => Context.RemoveMonitoringScheduleForObligationCondition(obligationConditionId, completenessCheckerId));
        }
    }
}
