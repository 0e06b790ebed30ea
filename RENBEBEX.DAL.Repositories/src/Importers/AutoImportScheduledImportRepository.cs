/*
 * Records the start and finish of scheduled-import checks and lists the importers whose checks are
 * overdue. BeginCheckAsync and EndCheckAsync each make one data-context call for the given id, and
 * EndCheckAsync also passes whether the check succeeded. GetOverdueAsync maps the overdue rows to
 * ScheduledImporter objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Results.Importers;

namespace RENBEBEX.DAL.Repositories.Importers;

[RegisterInService]
public class AutoImportScheduledImportRepository : BaseRepository, IAutoImportScheduledImportRepository
{
    private readonly IMapper _mapper;

    public AutoImportScheduledImportRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) =>
        _mapper = mapper;



    public Task BeginCheckAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            Context.ScheduledImportStart(id);
        });
    }

    public Task EndCheckAsync(int id, bool wasSuccessful)
    {
        return AsyncHelper.Async(() =>
        {
            Context.ScheduledImportFinish(id, wasSuccessful);
        });
    }

    public Task<IEnumerable<ScheduledImporter>> GetOverdueAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // No date or limit is passed, so the context call alone decides which importers are
            // overdue.
            var results = Context.OverdueScheduledImporters();
            return _mapper.Map<IEnumerable<ScheduledImporter>>(results);
        });
    }
}
