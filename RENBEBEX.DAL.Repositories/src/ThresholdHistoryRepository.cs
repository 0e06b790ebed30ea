/*
 * Loads one threshold history record by ID through a stored procedure and maps it to the
 * ThresholdHistory domain type with the injected IMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    public class ThresholdHistoryRepository : BaseRepository, IThresholdHistoryRepository
    {
        private readonly IMapper _mapper;

        public ThresholdHistoryRepository(Lazy<DataDBContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        public Task<ThresholdHistory> GetAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                // Rows are mapped lazily and FirstOrDefault keeps the first, so an unknown ID
                // gives null and any extra rows are never mapped.
                return Context.sp_LoadThresholdHistory(id)
                              .Select(x => _mapper.Map<ThresholdHistory>(x))
                              .FirstOrDefault();
            });
        }
    }
}
