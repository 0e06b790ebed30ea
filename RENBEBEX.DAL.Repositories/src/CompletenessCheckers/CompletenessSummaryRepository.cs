/*
 * Fetches completeness summaries for a date range, either for one selection, for one obligation,
 * or across everything, through three stored procedures. Each result set is mapped to
 * `CompletenessSummary` with AutoMapper. Each method wraps its synchronous call in
 * `AsyncHelper.Async`. The dates are passed through unchanged, so the procedures decide whether
 * the range bounds are inclusive.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.CompletenessCheckers
{
    public class CompletenessSummaryRepository : BaseRepository, ICompletenessSummaryRepository
    {
        private readonly IMapper _mapper;

        public CompletenessSummaryRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesBySelectionAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                // The selection procedure has its own result type, so it needs its own mapping to
                // `CompletenessSummary`.
                IEnumerable<usp_CompletenessSummary_ListBySelection_Result> result = Context.usp_CompletenessSummary_ListBySelection(selectionId, fromDate, toDate);
                return _mapper.Map<IEnumerable<CompletenessSummary>>(result);
            });
        }

        public Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesByObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                // The obligation procedure returns the same result type as the calendar procedure,
                // so both share one mapping.
                IEnumerable<usp_CompletenessSummary_ListForCalendar_Result> result = Context.usp_CompletenessSummary_ListByObligation(obligationId, fromDate, toDate);
                return _mapper.Map<IEnumerable<CompletenessSummary>>(result);
            });
        }

        public Task<IEnumerable<CompletenessSummary>> GetCompletenessSummariesAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<usp_CompletenessSummary_ListForCalendar_Result> result = Context.usp_CompletenessSummary_ListForCalendar(fromDate, toDate);
                return _mapper.Map<IEnumerable<CompletenessSummary>>(result);
            });
        }
    }
}
