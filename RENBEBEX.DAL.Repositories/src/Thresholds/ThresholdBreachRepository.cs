/*
 * Asks the database to test data against thresholds and reads back breaches. Each method wraps one
 * DataDBContext call in AsyncHelper.Async. The two read methods pass the returned rows through the
 * injected AutoMapper instance. The two check methods return a bare Task and give back no data.
 */
namespace RENBEBEX.DAL.Repositories.Thresholds
{
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class ThresholdBreachRepository : BaseRepository, IThresholdBreachRepository
    {
        private readonly IMapper _mapper;

        public ThresholdBreachRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Sends all eight fields of the pending value, both its converted and original value
        /// included, to the breach check, then maps each returned row to a PendingDataBreach.
        /// </summary>
        public Task<IEnumerable<PendingDataBreach>> CheckPendingDataAsync(PendingData pendingData)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.ThresholdBreachCheckPendingData(pendingData.SamplePointId, pendingData.VariableId, pendingData.DataSourceId, pendingData.SampleTypeId, pendingData.DataQualifier, pendingData.ConvertedValue, pendingData.OriginalValue, pendingData.Date);
                return _mapper.Map<IEnumerable<PendingDataBreach>>(results);
            });
        }

        public Task CheckThresholdAsync(int thresholdId, int ruleId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.ThresholdCheckForBreaches(thresholdId, ruleId);
            });
        }

        public Task CheckSamplePointAsync(int samplePointId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.SamplePointCheckForBreaches(samplePointId);
            });
        }

        public Task<IEnumerable<Breach>> GetForAsync(int actionPlanId)
        {
            return AsyncHelper.Async(() =>
            {
                // Passes the base class's CurrentCultureName along with the action plan id.
                var results = Context.GetBreachesForActionPlan(actionPlanId, CurrentCultureName);
                return _mapper.Map<IEnumerable<Breach>>(results);
            });
        }
    }
}
