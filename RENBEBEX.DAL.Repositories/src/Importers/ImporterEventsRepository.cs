/*
 * Loads all event groups together with their import events in one query, using Include, and maps
 * the groups to ImporterEventGroup objects with the injected mapper. The await uses
 * ConfigureAwait(false), so the mapping does not resume on the caller's context.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Importers;

public class ImporterEventsRepository : BaseRepository, IImporterEventsRepository
{
    private readonly IMapper _mapper;

    public ImporterEventsRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) => 
        _mapper = mapper;

    public async Task<IEnumerable<ImporterEventGroup>> GetGroupedAsync()
    {
        var result = await Context.TblEventGroups.Include(x => x.ImportEvents).ToListAsync().ConfigureAwait(false);
        return _mapper.Map<IEnumerable<ImporterEventGroup>>(result);
    }
}
