/*
 * Manages the sample points and calculation groups attached to a calculation of a given type.
 * Reads pick one of two context queries, both yielding CalculationGroupSamplePointResult rows, and
 * map them with AutoMapper to id/name pairs. Writes either clear all links or add one link. The
 * calculation type is passed as an integer each time.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.DAL.Results.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationSamplePointRepository : BaseRepository, ICalculationSamplePointRepository
    {
        private readonly IMapper _mapper;

        public CalculationSamplePointRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<IEnumerable<KeyValuePair<int, string>>> GetForCalculationAsync(int calculationId, CalculationType calculationType,
            bool excludeCalculationGroups)
        {
            return AsyncHelper.Async(() =>
            {
                IEnumerable<CalculationGroupSamplePointResult> results;
                // With excludeCalculationGroups set, only the sample point query runs. Otherwise
                // the query returning calculation groups together with sample points is used, and
                // both results feed the same mapping to pairs.
                if (excludeCalculationGroups)
                    results = Context.GetSamplePointsForCalculation(calculationId, (int)calculationType);
                else
                    results = Context.GetCalculationGroupsAndSamplePointsForCalculation(calculationId,
                        (int)calculationType);
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
            });
        }

        public System.Threading.Tasks.Task RemoveAllAsync(int calculationId, CalculationType calculationType)
        {
            return AsyncHelper.Async(() =>
            {
                // Clears every link for this calculation and type in one call; AddAsync then adds
                // links back one at a time.
                Context.RemoveAllCalculationGroupLinks(calculationId, (int)calculationType);
            });
        }

        public System.Threading.Tasks.Task AddAsync(int calculationId, CalculationType calculationType, bool isCalculationGroup,
            int samplePointOrCalculationGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                // The isCalculationGroup flag goes to the context with the id, so the context
                // knows whether that id names a calculation group or a sample point.
                Context.AddCalculationGroupLink(calculationId, (int)calculationType, isCalculationGroup, samplePointOrCalculationGroupId);
            });
        }
    }
}
