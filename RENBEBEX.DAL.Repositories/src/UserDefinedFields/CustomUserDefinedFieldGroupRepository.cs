/*
 * Reads, creates, updates and deletes groups of user-defined fields through data-context
 * procedures, and AutoMapper turns the returned entities into CustomUserDefinedFieldGroup. Every
 * call is wrapped in AsyncHelper.Async, and object types reach the context as their integer enum
 * values. Adding and updating both go through SaveUdfGroup and differ only in the id they pass.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

public class CustomUserDefinedFieldGroupRepository : BaseRepository, ICustomUserDefinedFieldGroupRepository
{
    private AutoMapper.IMapper _mapper;

    public CustomUserDefinedFieldGroupRepository(Lazy<DataDBContext> lazyContext, AutoMapper.IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    #region Read

    public Task<IEnumerable<CustomUserDefinedFieldGroup>> GetForObjectTypeAsync(BOL.Domain.Enums.Objects.ObjectType objectType)
    {
        return AsyncHelper.Async(() =>
        {
            var entities = Context.GetUdfGroupsForObjectType((int)objectType);
            return _mapper.Map<IEnumerable<CustomUserDefinedFieldGroup>>(entities);
        });
    }

    public Task<CustomUserDefinedFieldGroup> GetAsync(int id)
    {
        return AsyncHelper.Async(() =>
        {
            var entity = Context.GetUdfGroup(id);
            return _mapper.Map<CustomUserDefinedFieldGroup>(entity);
        });
    }

    /// <summary>
    /// The name is looked up within the given object type, which is passed as its integer value.
    /// </summary>
    public Task<CustomUserDefinedFieldGroup> GetByNameAsync(BOL.Domain.Enums.Objects.ObjectType objectType, string name)
    {
        return AsyncHelper.Async(() =>
        {
            var entity = Context.GetUdfGroupByName((int)objectType, name);
            return _mapper.Map<CustomUserDefinedFieldGroup>(entity);
        });
    }
    #endregion

    #region Write/Delete
    public Task<int> AddAsync(CustomUserDefinedFieldGroup group)
    {
        // Passing 0 in place of group.Id is the only difference from UpdateAsync. The int that
        // SaveUdfGroup returns becomes the result of AddAsync.
        return AsyncHelper.Async(() => Context.SaveUdfGroup(0, group.Name, (int)group.ObjectType));
    }

    public Task UpdateAsync(CustomUserDefinedFieldGroup group)
    {
        return AsyncHelper.Async(() => Context.SaveUdfGroup(group.Id, group.Name, (int)group.ObjectType));
    }

    public Task DeleteAsync(int id) => AsyncHelper.Async(() => Context.DeleteUdfGroup(id));
    #endregion
}
