using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

/// <summary>
/// Manages the many-to-many mapping between a single UDF and the groups
/// that contain it. Distinct from
/// <see cref="CustomUserDefinedFieldGroupFieldRepository"/>, which keys
/// the mapping by group → fields.
/// </summary>
public class CustomUserDefinedFieldFieldGroupRepository : BaseRepository,
    ICustomUserDefinedFieldFieldGroupRepository
{
    public CustomUserDefinedFieldFieldGroupRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }

    /// <summary>
    /// Argument order differs from this method's own: the context call takes the group id first.
    /// </summary>
    public Task AddAsync(int udfId, int groupId) =>
        AsyncHelper.Async(() => Context.AddUdfToGroup(groupId, udfId));

    /// <summary>
    /// Yields only the group ids that contain the field.
    /// </summary>
    public Task<IEnumerable<int>> GetForAsync(int udfId) => AsyncHelper.Async(() =>
        Context.GetUdfGroupsForUdf(udfId).Select(x => x.lUdfGroupId));

    public Task RemoveAsync(int udfId, int groupId) =>
        AsyncHelper.Async(() => Context.RemoveUdfFromGroup(groupId, udfId));
}
