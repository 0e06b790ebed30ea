/*
 * Reads monitoring schedules that act as completeness checkers and maps them to
 * CompletenessChecker objects with the injected AutoMapper instance. Single lookups query
 * MonitoringSchedules directly. Lists come either from condition links returned by
 * sproc_Obligation_Condition_ListLinks or from stored procedures that take the current culture
 * name. The list queries are synchronous, so each is wrapped in a task through AsyncHelper.Async,
 * and the mapping happens inside that task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories
{
    public class CompletenessCheckerRepository : BaseRepository, ICompletenessCheckerRepository
    {
        private readonly IMapper _mapper;

        public CompletenessCheckerRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            this._mapper = mapper;
        }


        public Task<CompletenessChecker> Get(int checkerId)
        {
            // ContinueWith maps whatever FirstOrDefaultAsync produced. Reading Result rethrows a
            // failed query as an AggregateException, and an unknown id hands null to the mapper.
            return Context.MonitoringSchedules.FirstOrDefaultAsync(x => x.Id == checkerId)
                .ContinueWith(monitoringschedule => this._mapper.Map<CompletenessChecker>(monitoringschedule.Result));
        }

        public Task<IEnumerable<CompletenessChecker>> GetByConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Only links whose lTypeID is 4 are kept. ToList finishes the procedure call
                // before the outer Select, which stays lazy: it runs one MonitoringSchedules
                // lookup per linked id when the mapper enumerates it, and yields null for ids with
                // no schedule.
                IEnumerable<MonitoringSchedule> monitoringSchedules = Context.sproc_Obligation_Condition_ListLinks(conditionId, false).Where(y => y.lTypeID == 4)
                                                                                                                                             .Select(x => x.ObjectID)
                                                                                                                                             .ToList()
                                                                                                                                             .Select(x => Context.MonitoringSchedules.FirstOrDefault(y => y.Id == x));


                return this._mapper.Map<IEnumerable<CompletenessChecker>>(monitoringSchedules);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
                                           {
                                               var usedIds = Context.sproc_Obligation_Condition_ListLinks(conditionId, false).Where(y => y.lTypeID == 4).Select(x => x.ObjectID).ToList();
                                               // Candidates are schedules with StatusId 0 that are
                                               // not deleted and are flagged CompletenessChecker.
                                               var allCheckerIds = Context.MonitoringSchedules.Where(x => x.StatusId == 0 && x.Deleted == false && x.CompletenessChecker == true).Select(x => x.Id).ToList();
                                               // Except keeps the candidates that are not linked
                                               // and drops duplicates. For example, candidates {1,
                                               // 2, 3} with linked {2} leave {1, 3}, which the next
                                               // query loads as full rows.
                                               var unusedIds = allCheckerIds.Except(usedIds);
                                               var unusedCheckers = Context.MonitoringSchedules.Where(x => unusedIds.Any(y => y == x.Id)).ToList();

                                               return this._mapper.Map<IEnumerable<CompletenessChecker>>(unusedCheckers);
                                           });
        }

        public Task<IEnumerable<CompletenessChecker>> GetBySelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // The selection id and CurrentCultureName go straight to the stored procedure, and
                // its rows are mapped as returned.
                var objs = this.Context.usp_CompletenessChecker_ListBySelection(selectionId, CurrentCultureName);

                return this._mapper.Map<IEnumerable<CompletenessChecker>>(objs);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetByObligationAsync(int obligationId)
        {
            return AsyncHelper.Async(() =>
            {
                var objs = this.Context.usp_CompletenessChecker_ListByObligation(obligationId, CurrentCultureName);

                return this._mapper.Map<IEnumerable<CompletenessChecker>>(objs);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var objs = this.Context.usp_CompletenessChecker_List(CurrentCultureName);

                return this._mapper.Map<IEnumerable<CompletenessChecker>>(objs);
            });
        }
    }
}
