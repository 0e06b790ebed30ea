/*
 * Reads the log of one auto-importer: GetLogAsync asks the data context for the entries of the
 * given importer id and maps them to AutoImportLogItem objects with the injected mapper, all
 * inside AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Entities;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.DAL.Entities.Importers;

namespace RENBEBEX.DAL.Repositories.Importers
{
    public class AutoImportLogRepository : BaseRepository, IAutoImportLogRepository
    {
        private readonly IMapper _mapper;

        public AutoImportLogRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
            => _mapper = mapper;

        public Task<IEnumerable<AutoImportLogItem>> GetLogAsync(int importerId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetAutoImportLogs(importerId);
                return _mapper.Map<IEnumerable<AutoImportLogItem>>(results);
            });
        }
    }
}
