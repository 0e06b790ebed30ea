/*
 * Reads and writes container types through calls on the shared data context, each wrapped in
 * AsyncHelper.Async so callers get a Task. Writes trim the three text fields and pass the caller's
 * update user id. Reads pass the context result through AutoMapper into the domain ContainerType.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.SampleTemplates;

public class ContainerTypeRepository : BaseRepository, IContainerTypeRepository
{
    private readonly IMapper _mapper;

    public ContainerTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Name, Label and Volume are trimmed before saving, so a null in any of them throws before the
    /// context is reached; the int comes straight from AddContainerType.
    /// </summary>
    public Task<int> AddAsync(ContainerType containerType, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => Context.AddContainerType(containerType.Name.Trim(), containerType.Label.Trim(),
            containerType.Volume.Trim(),
            userPrincipalities.GetUpdateDesktopUserId()));
    }

    public Task<ContainerType> GetAsync(int containerTypeId)
    {
        return AsyncHelper.Async(() =>
        {
            var containerType = Context.GetContainerType(containerTypeId);
            return _mapper.Map<ContainerType>(containerType);
        });
    }

    public Task<IEnumerable<ContainerType>> GetAllAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var containerTypes = Context.GetContainerTypes();
            return _mapper.Map<IEnumerable<ContainerType>>(containerTypes);
        });
    }

    /// <summary>
    /// Looks up by name, label and volume together, untrimmed, so values padded with spaces may
    /// miss a row that AddAsync or UpdateAsync stored trimmed.
    /// </summary>
    public Task<ContainerType> GetByNameAsync(ContainerType containerType)
    {
        return AsyncHelper.Async(() =>
        {
            var ct = Context.GetContainerTypeByName(containerType.Name, containerType.Label, containerType.Volume);
            return _mapper.Map<ContainerType>(ct);
        });
    }

    public Task<int> UpdateAsync(ContainerType containerType, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => Context.UpdateContainerType(containerType.Id, containerType.Name.Trim(),
            containerType.Label.Trim(), containerType.Volume.Trim(), userPrincipalities.GetUpdateDesktopUserId()));
    }
}
