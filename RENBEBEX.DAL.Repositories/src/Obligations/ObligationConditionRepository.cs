/*
 * Reads and writes obligation conditions for the domain layer, turning database rows into
 * ObligationCondition objects through AutoMapper and building ObligationConditionBreakdown objects
 * by hand. A few methods query tblObligationCondition with Entity Framework and save tracked
 * changes, while most call context methods wrapped in AsyncHelper.Async. Each write that records a
 * user takes its id from GetUpdateDesktopUserId on the caller's UserPrincipalities.
 * StatusReportAsync builds a per-condition report from one report procedure and can drop
 * conditions that lack qualifying links.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations;
using RENBEBEX.DAL.Entities.Obligations;

using Microsoft.EntityFrameworkCore;

using System;

using ObligationConditionBreakdown = RENBEBEX.BOL.Domain.Obligations.ObligationConditionBreakdown;

namespace RENBEBEX.DAL.Repositories.Obligations
{
    public class ObligationConditionRepository : BaseRepository, IObligationConditionRepository
    {
        /// <summary>
        /// Set once by the constructor and used by every read that maps rows to domain objects.
        /// </summary>
        private IMapper _mapper;

        public ObligationConditionRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }
        /// <summary>
        /// Loads the condition row as a tracked entity, so setting its status to Archived and its
        /// update user is written by SaveChangesAsync and the row stays in the table. The result is
        /// true only when the save reports at least one changed row, so it is false if EF Core
        /// finds both values already held and has nothing to write.
        /// </summary>
        public async Task<bool> ArchiveConditionAsync(UserPrincipalities userPrincipalities, int id)
        {
            tblObligationCondition objCondition = await Context.tblObligationCondition
                .Where(x => x.lConditionID == id)
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
            objCondition.lStatusID = (byte)BOL.Domain.Enums.Objects.Status.Archived;
            objCondition.lUpdateUserID = (int)userPrincipalities.GetUpdateDesktopUserId();
            var status = await Context.SaveChangesAsync().ConfigureAwait(false) > 0;
            if (status)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removal is left to the context's DeleteObligationCondition, which gets the condition id
        /// and the acting user's update id; nothing is returned.
        /// </summary>
        public Task DeleteAsync(UserPrincipalities userPrincipalities, int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteObligationCondition(conditionId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }
        
        /// <summary>
        /// Returns conditions of the given obligation that are not flagged deleted and whose status
        /// is neither Archived nor Deleted, so an archived condition drops out of this list.
        /// Sorting is by lOrder, then by name: two conditions both at order 1 named B and A come
        /// back as A, B.
        /// </summary>
        public async Task<IEnumerable<ObligationCondition>> GetConditionsByObligationIdAsync(int obligationId)
        {
            var dalItems = await Context.tblObligationCondition
                .Where(x => x.bDeleted == false 
                && x.lStatusID != (int)BOL.Domain.Enums.Objects.Status.Archived 
                && x.lStatusID != (int)BOL.Domain.Enums.Objects.Status.Deleted 
                && x.lObligationID== obligationId)
                .OrderBy(x => x.lOrder)
                .ThenBy(x => x.sConditionName)
                .ToListAsync()
                .ConfigureAwait(false);

            return _mapper.Map<IEnumerable<ObligationCondition>>(dalItems);
        }

        /// <summary>
        /// The context query receives the caller's user id, role name for the context's database,
        /// group ids and desktop user id as well as the condition type id.
        /// </summary>
        public Task<IEnumerable<ObligationCondition>> GetByConditionTypeAsync(UserPrincipalities userPrincipalities, int conditionTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItems = Context.GetObligationsByConditionType(conditionTypeId,
                    userPrincipalities.GetUserId(),
                    userPrincipalities.GetRole(Context.DatabaseId).RoleName,
                    userPrincipalities.GetUserGroupIds(),
                    userPrincipalities.GetDesktopUserId());

                return _mapper.Map<IEnumerable<ObligationCondition>>(dalItems);
            });
        }

        public Task<ObligationCondition> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                var dalItem = Context.GetObligationCondition(id);

                return _mapper.Map<ObligationCondition>(dalItem);
            });
        }

        /// <summary>
        /// AddAsync and UpdateAsync make the same SaveObligationCondition call; Add passes 0 as the
        /// id and returns the call's int result, while Update passes the condition's Id and
        /// discards the result. A null Comment is sent as an empty string in both.
        /// </summary>
        public Task<int> AddAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.SaveObligationCondition(0,
                    obligationCondition.Name,
                    obligationCondition.Comment ?? string.Empty,
                    obligationCondition.ObligationId,
                    (int)obligationCondition.Status,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    obligationCondition.TypeId,
                    obligationCondition.ResponsibleContact,
                    obligationCondition.SelectionId,
                    obligationCondition.DashboardId,
                    obligationCondition.UdfGroupId,
                    obligationCondition.IsCompliant,
                    obligationCondition.IsSignificant);
            });
        }

        /// <summary>
        /// Only the order value changes here; it is the value GetConditionsByObligationIdAsync
        /// sorts by first.
        /// </summary>
        public Task UpdateOrderAsync(UserPrincipalities userPrincipalities, int obligationConditionId, int order)
        {
            return AsyncHelper.Async(() =>
            {
                Context.UpdateObligationConditionOrder(userPrincipalities.GetUpdateDesktopUserId(),
                    obligationConditionId,
                    order);
            });
        }

        public Task UpdateAsync(ObligationCondition obligationCondition, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SaveObligationCondition(obligationCondition.Id,
                    obligationCondition.Name,
                    obligationCondition.Comment ?? string.Empty,
                    obligationCondition.ObligationId,
                    (int)obligationCondition.Status,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    obligationCondition.TypeId,
                    obligationCondition.ResponsibleContact,
                    obligationCondition.SelectionId,
                    obligationCondition.DashboardId,
                    obligationCondition.UdfGroupId,
                    obligationCondition.IsCompliant,
                    obligationCondition.IsSignificant);
            });
        }
        
        /// <summary>
        /// The report procedure returns mixed rows told apart by sType: Master rows describe a
        /// condition and the other rows carry its counts. Two passes are needed because count rows
        /// can only be attached once the Master row for their condition has produced a breakdown.
        /// </summary>
        public Task<IEnumerable<ObligationConditionBreakdown>> StatusReportAsync(int obligationId, DateTime startDate, DateTime endDate, bool hideConditionsWithNoAssociations)
        {
            return AsyncHelper.Async(() =>
            {
                // These link types decide whether a condition has an association. Other link types
                // do not count. The link type numbers are those of ObligationConditionType: compliance
                // data points come from thresholds, monitoring locations from monitoring schedules.
                var masterAssociations = new List<int>() { (int)BOL.ClientData.Obligations.ObligationConditionType.Threshold,
                                                           (int)BOL.ClientData.Obligations.ObligationConditionType.ScheduledTask,
                                                           (int)BOL.ClientData.Obligations.ObligationConditionType.MonitoringSchedule};

                // ToList runs the procedure once, so both passes read the same rows.
                var dalItems = Context.usp_Report_ObligationConditionBreakdown(obligationId, startDate, endDate).ToList();
                var breakdown = new List<ObligationConditionBreakdown>();
                // Null ids become 0 and text fields are trimmed. With
                // hideConditionsWithNoAssociations set, each Master row costs one extra link
                // query, and a condition with no link of the three listed types is left out.
                foreach (var result in dalItems.Where(x => x.sType == "Master"))
                {
                    var hasAssociation = true;
                    if (hideConditionsWithNoAssociations)
                    {
                        hasAssociation = Context.sproc_Obligation_Condition_ListLinks(result.lConditionID ?? 0).Where(x => masterAssociations.Contains(x.lTypeID)).Any();
                    }
                    if (hasAssociation)
                        breakdown.Add(new ObligationConditionBreakdown()
                        {
                            Id = result.lConditionID ?? 0,
                            Name = result.sConditionName.Trim(),
                            ObligationID = result.lObligationID ?? 0,
                            ObligationName = result.sObligationName.Trim(),
                            ObligationTypeName = result.sObligationTypeName.Trim(),
                            IssuingAuthorityName = result.sIssuingAuthorityName.Trim()
                        });
                }

                foreach (var result in dalItems.Where(x => x.sType != "Master"))
                {
                    // Count rows find their breakdown by condition id; a row whose condition was
                    // hidden or has no Master row finds nothing and is skipped. For example, a
                    // Compliance row for condition 5 with 2 breaches and 10 data points sets those
                    // two totals on breakdown 5, and a second Compliance row for 5 would overwrite
                    // them.
                    var cond = breakdown.FirstOrDefault(x => x.Id == result.lConditionID);
                    if (cond != null)
                    {
                        switch (result.sType)
                        {
                            case "Compliance":
                                cond.ComplianceBreaches = result.lBreachesTotal;
                                cond.ComplianceDataPoints = result.lComplianceDataPointsTotal;
                                break;
                            case "Scheduled Task":
                                cond.TasksRun = result.lTasksRunTotal;
                                cond.TasksCompleted = result.lTasksCompleteTotal;
                                break;
                            case "Monitoring Schedule":
                                cond.ObtainedSchedules = result.lScheduleRecordedTotal;
                                cond.ExpectedSchedules = result.lScheduleExpectedTotal;
                                break;
                            // Any sType other than the three handled here ends the whole report
                            // with an exception instead of being skipped.
                            default:
                                throw new NotImplementedException("Condition Report type not known");
                        }
                    }
                }
                return breakdown.AsEnumerable();
            });
        }
    }
}
