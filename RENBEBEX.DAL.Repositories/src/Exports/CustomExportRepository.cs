/*
 * Loads export configurations, either one by id and optional format or a list filtered by an
 * object code. In both cases context rows are mapped to ExportConfiguration with AutoMapper inside
 * AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Exports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Exports
{
    public class CustomExportRepository : BaseRepository, ICustomExportRepository
    {
        /// <summary>
        /// These are object codes passed to GetExports to choose which exports are listed.
        /// Selection exports use the first one and visit record exports use the second.
        /// </summary>
        internal const char _selectionLimitChar = 'O';
        internal const char _visitRecordLimitChar = 'V';
        internal const char _batchLimitChar = 'H';

        private readonly IMapper _mapper;

        public CustomExportRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<ExportConfiguration> GetExportAsync(int exportId, FormatType? format)
        {
            return AsyncHelper.Async(() =>
            {
                // The enum is cast to int?, so a null format is passed as null and any other
                // format as its underlying number.
                var export = Context.GetExport(exportId, (int?)format);
                ExportConfiguration configuration = null;

                // When no export row comes back, the method returns null instead of mapping, so
                // callers must check for null.
                if (export != null)
                {
                    configuration = _mapper.Map<ExportConfiguration>(export);
                }

                return configuration;
            });
        }

        public Task<IEnumerable<ExportConfiguration>> GetSelectionExportsAsync()
        {
            return GetExportsAsync(_selectionLimitChar, true);
        }

        public Task<IEnumerable<ExportConfiguration>> GetVisitRecordExportsAsync()
        {
            return GetExportsAsync(_visitRecordLimitChar, false);
        }

        /// <summary>
        /// includeTableBuilders is passed straight to GetExports; only the selection list sets it
        /// to true.
        /// </summary>
        private Task<IEnumerable<ExportConfiguration>> GetExportsAsync(char objectCode, bool includeTableBuilders)
        {
            return AsyncHelper.Async(() =>
            {
                var exports = Context.GetExports(objectCode, includeTableBuilders);
                return _mapper.Map<IEnumerable<ExportConfiguration>>(exports);
            });
        }
    }
}
