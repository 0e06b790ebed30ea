using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

/// <summary>
/// Manages the many-to-many mapping between a group and the fields it
/// contains. Distinct from
/// <see cref="CustomUserDefinedFieldFieldGroupRepository"/>, which keys
/// the mapping by field → groups.
/// </summary>
public class CustomUserDefinedFieldGroupFieldRepository : BaseRepository,
    ICustomUserDefinedFieldGroupFieldRepository
{
    public CustomUserDefinedFieldGroupFieldRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }

    /// <summary>
    /// itemId is the field id; the same context call as the field-to-groups repository, so both
    /// views change the same link.
    /// </summary>
    public Task AddAsync(int groupId, int itemId) =>
        AsyncHelper.Async(() => Context.AddUdfToGroup(groupId, itemId));

    /// <summary>
    /// Yields only the field ids that belong to the group.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int groupId) => AsyncHelper.Async(() =>
        Context.GetUdfsForGroup(groupId).Select(x => x.lUdfId));

    public Task RemoveAsync(int groupId, int itemId) =>
        AsyncHelper.Async(() => Context.RemoveUdfFromGroup(groupId, itemId));
}
