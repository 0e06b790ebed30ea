/*
 * Records dated costs for a sample template. Adding and listing use context procedures keyed by
 * the template id, while removal and update find the row in SampleTemplateCostHistories by its own
 * Id and save through the context.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class SampleTemplateCostHistoryRepository : BaseRepository, ISampleTemplateCostHistoryRepository
{
    private readonly IMapper _mapper;

    public SampleTemplateCostHistoryRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int sampleTemplateId, SampleTemplateCostHistory costHistory)
    {
        return AsyncHelper.Async(() =>
        {
            // Date.Date drops the time of day, so 14:30 on a given day is stored as midnight of
            // that day.
            Context.AddSampleTemplateCostHistory(sampleTemplateId, costHistory.Date.Date, costHistory.Cost);
        });
    }

    public Task<IEnumerable<SampleTemplateCostHistory>> GetForIdAsync(int sampleTemplateId)
    {
        return AsyncHelper.Async(() =>
        {
            var costHistory = Context.GetSampleTemplateCostHistory(sampleTemplateId);
            return _mapper.Map<IEnumerable<SampleTemplateCostHistory>>(costHistory);
        });
    }

    public Task RemoveAsync(SampleTemplateCostHistory costHistory)
    {
        return AsyncHelper.Async(() =>
        {
            // A missing Id makes the call a silent no-op, with no exception and no save.
            var sampleTemplateCost = Context.SampleTemplateCostHistories.FirstOrDefault(x => x.Id == costHistory.Id);
            if (sampleTemplateCost != null)
            {
                Context.SampleTemplateCostHistories.Remove(sampleTemplateCost);
                Context.SaveChanges();
            }
        });
    }

    public Task UpdateAsync(SampleTemplateCostHistory costHistory)
    {
        return AsyncHelper.Async(() =>
        {
            // Same lookup as RemoveAsync, so an unknown Id again changes nothing.
            var sampleTemplateCost = Context.SampleTemplateCostHistories.FirstOrDefault(x => x.Id == costHistory.Id);
            if (sampleTemplateCost != null)
            {
                // Only Cost is copied; a changed Date on the argument is not written.
                sampleTemplateCost.Cost = costHistory.Cost;
                Context.SaveChanges();
            }
        });
    }
}
