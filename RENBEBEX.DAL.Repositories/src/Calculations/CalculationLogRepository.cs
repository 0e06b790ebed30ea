/*
 * Fetches one page of calculation log entries for a user, filtered by calculation type,
 * calculation and date range, and maps the rows to CalculationLog objects.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class CalculationLogRepository : BaseRepository, ICalculationLogRepository
    {
        private readonly IMapper _mapper;

        public CalculationLogRepository(System.Lazy<DataDBContext> context, IMapper mapper)
            : base(context)
        {
            _mapper = mapper;
        }

        public System.Threading.Tasks.Task<IEnumerable<CalculationLog>> GetAsync(int userId, CalculationType? calculationType,
            int calculationId, CalculationLogDateFilter dateFilter, DateTime startDate, DateTime endDate, int startRow, int pageSize)
        {
            return AsyncHelper.Async(() =>
            {
                // Enum filters go as integers, and a null calculation type stays null. The
                // zero-based startRow becomes one-based bounds: startRow 0 with pageSize 20 sends
                // 1 and 21, and startRow 40 sends 41 and 61.
                var results = Context.GetCalculationLog(userId, (int?)calculationType, calculationId,
                    (int)dateFilter, startDate, endDate, startRow + 1, startRow + pageSize + 1);
                return _mapper.Map<IEnumerable<CalculationLog>>(results);
            });
        }
    }
}
