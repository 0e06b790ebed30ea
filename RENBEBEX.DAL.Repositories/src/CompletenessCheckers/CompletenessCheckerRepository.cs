/*
 * Reads completeness checkers for the data layer and maps each database row or stored procedure
 * result to a `CompletenessChecker` with AutoMapper. Checkers are monitoring schedules in the
 * `MonitoringSchedules` table. Condition links come from `sproc_Obligation_Condition_ListLinks`.
 * Selection, obligation and full lists come from culture-aware stored procedures that receive
 * `CurrentCultureName`. Each method, except `GetAsync`, wraps synchronous context calls in
 * `AsyncHelper.Async`. All methods share the `Context` supplied lazily through `BaseRepository`.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.CompletenessCheckers
{
    public class CompletenessCheckerRepository : BaseRepository, ICompletenessCheckerRepository
    {
        private readonly IMapper _mapper;

        public CompletenessCheckerRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Runs an async query for the first schedule with the given id and maps it in a
        /// continuation. If there is no such row, the mapper receives null. The continuation also
        /// runs when the query faults, and reading `Result` then throws an `AggregateException`.
        /// </summary>
        public Task<CompletenessChecker> GetAsync(int checkerId)
        {
            return Context.MonitoringSchedules.Where(x => x.Id == checkerId).FirstOrDefaultAsync().ContinueWith(monitoringschedule => _mapper.Map<CompletenessChecker>(monitoringschedule.Result));
        }

        public Task<IEnumerable<CompletenessChecker>> GetByConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Completeness checker links carry link type 4 (ObligationConditionType.CompletenessChecker,
                // the value the older copy src\CompletenessCheckerRepository.cs filters on; plain
                // monitoring schedule links are type 2). ToList runs the procedure before the Select. Then each link does its own
                // MonitoringSchedules lookup, so N links mean N further queries. A link whose
                // schedule is missing adds a null to the list.
                var monitoringSchedules = Context.sproc_Obligation_Condition_ListLinks(conditionId)
                                                 .Where(x => x.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.CompletenessChecker)
                                                 .ToList()
                                                 .Select(x => Context.MonitoringSchedules.FirstOrDefault(y => y.Id == x.ObjectID)).ToList();

                return _mapper.Map<IEnumerable<CompletenessChecker>>(monitoringSchedules);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetNotInConditionAsync(int conditionId)
        {
            return AsyncHelper.Async(() =>
            {
                // Collects the ids of schedules already linked to the condition as completeness
                // checkers. These ids are removed from the candidates below.
                var existingIds = Context.sproc_Obligation_Condition_ListLinks(conditionId)
                                           .Where(y => y.lTypeID == (int)BOL.ClientData.Obligations.ObligationConditionType.CompletenessChecker)
                                           .Select(x => x.ObjectID).ToList();

                // Candidates are active, non-deleted schedules flagged as completeness checkers.
                // Only their ids are loaded at this step.
                var monitoringSchedIds = Context.MonitoringSchedules.Where(x => x.StatusId == (int)StatusState.Active && x.Deleted == false && x.CompletenessChecker == true).Select(x => x.Id).ToList();

                // `Except` works in memory and returns distinct ids. For example, candidates {3,
                // 5, 7, 7} with linked {5} give {3, 7}.
                var unusedIds = monitoringSchedIds.Except(existingIds);

                // A second round trip loads the full rows for the remaining ids.
                var monitoringSchedules = Context.MonitoringSchedules.Where(x => unusedIds.Any(y => y == x.Id)).ToList();

                return _mapper.Map<IEnumerable<CompletenessChecker>>(monitoringSchedules);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetBySelectionAsync(int selectionId)
        {
            return AsyncHelper.Async(() =>
            {
                // The stored procedure does the filtering. The culture name is passed so that it
                // can return localized values.
                IEnumerable<usp_CompletenessChecker_ListBySelection_Result> result = Context.usp_CompletenessChecker_ListBySelection(selectionId, CurrentCultureName);
                return _mapper.Map<IEnumerable<CompletenessChecker>>(result);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetByObligationAsync(int obligationId)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<usp_CompletenessChecker_List_Result> result = Context.usp_CompletenessChecker_ListByObligation(obligationId, CurrentCultureName);
                return _mapper.Map<IEnumerable<CompletenessChecker>>(result);
            });
        }

        public Task<IEnumerable<CompletenessChecker>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<usp_CompletenessChecker_List_Result> result = Context.usp_CompletenessChecker_List(CurrentCultureName);
                return _mapper.Map<IEnumerable<CompletenessChecker>>(result);
            });
        }
    }
}
