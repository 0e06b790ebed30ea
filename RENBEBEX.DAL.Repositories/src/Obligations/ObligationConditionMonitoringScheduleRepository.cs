using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    /// <summary>
    /// Shares the association interface with the action plan and completeness checker repositories;
    /// its add and remove calls are the same ones the completeness checker repository uses.
    /// </summary>
    public class ObligationConditionMonitoringScheduleRepository : BaseRepository, IObligationConditionMonitoringScheduleRepository, IObligationConditionAssociationRepository
    {
        public ObligationConditionMonitoringScheduleRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        { }

        /// <summary>
        /// Gets the monitoring schedules associated with the obligation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition the monitoringschedules have been linked to</param>
        /// <returns>The list of monitoring schedule ids</returns>
        public Task<IEnumerable<int>> GetForAsync(int obligationConditionId)
        {
            return AsyncHelper.Async(() => Context.GetMonitoringSchedulesForObligationCondition(obligationConditionId));
        }

        /// <summary>
        /// Links the monitoring schedule to the obilgation condition
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="monitoringScheduleId">Id of the monitoring schedule</param>
        /// <param name="userPrincipalities">The current user</param>
        public Task AddAsync(int obligationConditionId, int monitoringScheduleId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                var desktopProHeaderId = userPrincipalities.GetUpdateDesktopUserId();
                // The same add call ObligationConditionCompletenessCheckerRepository.AddAsync
                // makes, with the current user's id.
                Context.AddMonitoringScheduleForObligationCondition(obligationConditionId, monitoringScheduleId, desktopProHeaderId);
            });
        }

        /// <summary>
        /// Removes the link between the obligation condition and the given monitoring schedule
        /// </summary>
        /// <param name="obligationConditionId">Id of the obligation condition</param>
        /// <param name="monitoringScheduleId">Id of the monitoring schedule</param>
        public Task RemoveAsync(int obligationConditionId, int monitoringScheduleId)
        {
            // Takes no user, so no acting user is recorded when the link is removed.
            return AsyncHelper.Async(() => Context.RemoveMonitoringScheduleForObligationCondition(obligationConditionId, monitoringScheduleId));
        }
    }
}
