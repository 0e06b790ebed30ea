/*
 * Maintains the containers attached to a sample template, each identified by the template id
 * together with a container type and preservative. Add, update and listing go through context
 * procedures, while removal deletes matching rows from the SampleTemplateContainers set and saves.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class SampleTemplateContainerRepository : BaseRepository, ISampleTemplateContainerRepository
{
    private readonly IMapper _mapper;

    public SampleTemplateContainerRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int sampleTemplateId, SampleTemplateContainer container)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddSampleTemplateContainer(sampleTemplateId, container.ContainerTypeId, container.PreservativeId,
                container.Quantity);
        });
    }

    public Task<IEnumerable<SampleTemplateContainer>> GetForIdAsync(int sampleTemplateId)
    {
        return AsyncHelper.Async(() =>
        {
            var containers = Context.GetSampleTemplateContainers(sampleTemplateId);
            return _mapper.Map<IEnumerable<SampleTemplateContainer>>(containers);
        });
    }

    public Task RemoveAsync(int sampleTemplateId, SampleTemplateContainer container)
    {
        return AsyncHelper.Async(() =>
        {
            // Every row with the same template, container type and preservative is deleted
            // regardless of Quantity; if none match, nothing is removed.
            Context.SampleTemplateContainers.RemoveRange(
                Context.SampleTemplateContainers.Where(c =>
                    c.SampleTemplateId == sampleTemplateId && c.ContainerTypeId == container.ContainerTypeId &&
                    c.PreservativeId == container.PreservativeId));
            // RemoveRange only marks rows for deletion; SaveChanges is what writes the delete to
            // the database.
            Context.SaveChanges();
        });
    }

    public Task UpdateAsync(int sampleTemplateId, SampleTemplateContainer container)
    {
        return AsyncHelper.Async(() =>
        {
            // Quantity is the only value sent that is not part of the row's identifying triple.
            Context.UpdateSampleTemplateContainer(sampleTemplateId, container.ContainerTypeId,
                container.PreservativeId, container.Quantity);
        });
    }
}
