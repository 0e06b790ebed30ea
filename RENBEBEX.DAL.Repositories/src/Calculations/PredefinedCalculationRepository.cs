/*
 * Lists predefined calculations through one context call, GetPredefinedCalculations, which each
 * method calls with different arguments. GetAllAsync returns id/name pairs, while GetActiveAsync
 * and GetDeletedAsync map the rows to CalculationListItem with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class PredefinedCalculationRepository : BaseRepository, IPredefinedCalculationRepository
    {
        private readonly IMapper _mapper;

        public PredefinedCalculationRepository(Lazy<DataDBContext> context, IMapper mapper)
            : base(context) => _mapper = mapper;

        /// <summary>
        /// Yields only the id and the name of each calculation, and the pairs are projected lazily
        /// as the caller enumerates them.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool excludeInactive)
        {
            return AsyncHelper.Async(() =>
                {
                    return
                        Context.GetPredefinedCalculations(0, excludeInactive)
                            .Select(x => new KeyValuePair<int, string>(x.lCalcID, x.sCalcName));
                });
        }

        /// <summary>
        /// Passes 0 and false. GetDeletedAsync differs only in passing 1 as the first argument, and
        /// GetAllAsync passes 0 together with the caller's excludeInactive flag.
        /// </summary>
        public Task<IEnumerable<CalculationListItem>> GetActiveAsync()
        {
            return AsyncHelper.Async(() =>
                {
                    var data = Context.GetPredefinedCalculations(0, false);
                    return _mapper.Map<IEnumerable<CalculationListItem>>(data);
                });
        }

        public Task<IEnumerable<CalculationListItem>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var data = Context.GetPredefinedCalculations(1, false);
                return _mapper.Map<IEnumerable<CalculationListItem>>(data);
            });
        }
    }
}
