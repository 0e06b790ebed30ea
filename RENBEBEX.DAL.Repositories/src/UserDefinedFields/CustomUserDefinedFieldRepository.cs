/*
 * Reads and maintains the definitions of user-defined fields through data-context procedures. It
 * looks up one field by id or by name within an object type, and lists fields per object type, per
 * group or with no group. It also returns one field's group ids and choices. Every method runs its
 * context call through AsyncHelper.Async, and AutoMapper turns entity rows into
 * CustomUserDefinedField or id/text pairs. Adding and updating both go through SaveUdf and differ
 * only in the id argument.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

public class CustomUserDefinedFieldRepository : BaseRepository, ICustomUserDefinedFieldRepository
{
    private AutoMapper.IMapper _mapper;

    public CustomUserDefinedFieldRepository(Lazy<DataDBContext> lazyContext, AutoMapper.IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }
    public Task DeleteAsync(int id) => AsyncHelper.Async(() => Context.DeleteUserDefinedField(id));

    public Task<CustomUserDefinedField> GetAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            var entity = Context.GetUdf(id);
            return _mapper.Map<CustomUserDefinedField>(entity);
        });
    }

    public Task<IEnumerable<CustomUserDefinedField>> GetForObjectTypeAsync(BOL.Domain.Enums.Objects.ObjectType objectType)
    {
        return AsyncHelper.Async(() =>
        {
            var entities = Context.GetUdfsForObjectType((int)objectType);
            return _mapper.Map<IEnumerable<CustomUserDefinedField>>(entities);
        });
    }
    public Task<CustomUserDefinedField> GetByNameAsync(BOL.Domain.Enums.Objects.ObjectType objectType, string name)
    {
        return AsyncHelper.Async(() =>
        {
            var entity = Context.GetUdfByName((int)objectType, name);
            return _mapper.Map<CustomUserDefinedField>(entity);
        });
    }

    public Task<IEnumerable<CustomUserDefinedField>> GetForGroupAsync(int groupId)
    {
        return AsyncHelper.Async(() =>
        {
            var entities = Context.GetUdfsForGroup(groupId);
            return _mapper.Map<IEnumerable<CustomUserDefinedField>>(entities);
        });
    }

    public Task<IEnumerable<CustomUserDefinedField>> GetUngroupedForObjectTypeAsync(BOL.Domain.Enums.Objects.ObjectType objectType)
    {
        return AsyncHelper.Async(() =>
        {
            var entities = Context.GetUngroupedUdfs((int)objectType);
            return _mapper.Map<IEnumerable<CustomUserDefinedField>>(entities);
        });
    }

    public Task<IEnumerable<int>> GetGroupsAsync(int udfId) => AsyncHelper.Async(() =>
    {
        var groups = Context.GetUdfGroupsForUdf(udfId);
        // Only the group ids are kept. Select is deferred, so this projection runs when the caller
        // enumerates the result.
        return groups.Select(g => g.lUdfGroupId);
    });

    public Task<IEnumerable<KeyValuePair<int, string>>> GetChoicesAsync(int udfId) => AsyncHelper.Async(() =>
    {
        var choices = Context.GetChoicesForUdf(udfId);
        // Uses the same context call and mapping as the choice repository's GetForAsync, so both
        // return the same pairs for a field.
        return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(choices); ;
    });

    public Task<int> AddAsync(CustomUserDefinedField udf)
    {
        // Passing 0 in place of udf.Id is the only difference from UpdateAsync. The int that
        // SaveUdf returns becomes the result of AddAsync.
        return AsyncHelper.Async(() => Context.SaveUdf(0, udf.Name, (int)udf.Type, (int)udf.ObjectType));
    }

    public Task UpdateAsync(CustomUserDefinedField udf)
    {
        return AsyncHelper.Async(() => Context.SaveUdf(udf.Id, udf.Name, (int)udf.Type, (int)udf.ObjectType));
    }

    public Task UpdateOrderingAsync(IEnumerable<int> udfIds)
    {
        // The ids go to SaveUdfOrdering as one sequence, so the order of the sequence is the order
        // that gets saved.
        return AsyncHelper.Async(() => Context.SaveUdfOrdering(udfIds));
    }
}
