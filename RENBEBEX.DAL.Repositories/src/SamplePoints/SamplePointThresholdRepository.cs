/*
 * Lists, adds and removes the links between a sample point and its thresholds through context
 * methods. GetForAsync maps the thresholds of one sample point to id/text pairs with AutoMapper.
 * RemoveAsync follows the unlink with a cleanup call for the threshold.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.DAL.Entities.Thresholds;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.SamplePoints
{
    public class SamplePointThresholdRepository : BaseRepository, ISamplePointThresholdRepository
    {
        private readonly IMapper _mapper;

        public SamplePointThresholdRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int samplePointId) => AsyncHelper.Async(() =>
        {
            var thresholds = Context.GetThresholdsForSamplePoint(samplePointId);

            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(thresholds);
        });

        public Task AddAsync(int samplePointId, int thresholdId) => AsyncHelper.Async(() =>
        {
            Context.AddThresholdToSamplePoint(samplePointId, thresholdId);
        });

        public Task RemoveAsync(int samplePointId, int thresholdId) => AsyncHelper.Async(() =>
        {
            Context.RemoveThresholdFromSamplePoint(samplePointId, thresholdId);

            // Runs after the unlink, so this call sees the threshold already detached from the
            // sample point.
            Context.ThresholdInstanceDeleteUnassignedObjects(thresholdId);
        });
    }
}
