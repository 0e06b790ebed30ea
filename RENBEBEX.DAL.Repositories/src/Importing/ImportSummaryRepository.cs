/*
 * Returns the import summary for a date range as a task. The single context query takes the from
 * and to dates, and AutoMapper turns the rows into ImportSummaryItem values.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Importing
{
    public class ImportSummaryRepository : BaseRepository, IImportSummaryRepository
    {
        private readonly IMapper _mapper;

        #region Constructors

        public ImportSummaryRepository(
            System.Lazy<DataDBContext> lazyContext,
            IMapper mapper)
            : base(lazyContext)
        {
            _mapper=mapper;
        }

        #endregion

        #region IImportSummaryRepository Members

        /// <summary>
        /// Both dates are passed as given. Whether the ends of the range are included is decided by
        /// GetImportSummary.
        /// </summary>
        public Task<IEnumerable<ImportSummaryItem>> GetAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportSummary(fromDate, toDate);

                return _mapper.Map<IEnumerable<ImportSummaryItem>>(queryResult);
            });
        }

        #endregion
    }
}
