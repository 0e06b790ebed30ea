/*
 * Reads, inserts, updates and deletes stored values of user-defined fields in the tblUdfValues
 * set. Most methods use Entity Framework Core queries with ConfigureAwait(false) and map between
 * rows and CustomUserDefinedFieldValue with AutoMapper; values for an object and group come from a
 * context procedure instead. Each write method stages its changes on the context and commits them
 * with one SaveChangesAsync, then reports the result as a bool.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields;

public class CustomUserDefinedFieldValueRepository : BaseRepository, ICustomUserDefinedFieldValueRepository
{
    private AutoMapper.IMapper _mapper;

    public CustomUserDefinedFieldValueRepository(Lazy<DataDBContext> lazyContext, AutoMapper.IMapper mapper) :
        base(lazyContext)
    {
        _mapper = mapper;
    }

    public async Task<CustomUserDefinedFieldValue> GetByIdAsync(int udfId, int objectId)
    {
        // SingleOrDefaultAsync returns null when no row matches and throws when more than one row
        // has this field and object pair.
        var udfValue = await Context.tblUdfValues.Where(x => x.lUdfId == udfId && x.lObjectId == objectId)
            .SingleOrDefaultAsync().ConfigureAwait(false);

        return _mapper.Map<CustomUserDefinedFieldValue>(udfValue);

    }

    public Task<IEnumerable<CustomUserDefinedFieldValue>> GetForObjectAndGroupAsync(int objectId, BOL.Domain.Enums.Objects.ObjectType objectType, int groupId)
    {
        return AsyncHelper.Async(() =>
        {
            var udfValues = Context.GetUdfValuesForObjectAndGroup(objectId, (int)objectType, groupId);
            return _mapper.Map<IEnumerable<CustomUserDefinedFieldValue>>(udfValues);
        });

    }

    public async Task<IEnumerable<CustomUserDefinedFieldValue>> GetValuesAsync(int id, IEnumerable<int> udfIds)
    {
        // EF Core translates Contains on udfIds into an SQL IN list, so an empty udfIds matches no
        // rows.
        var udfValues = await Context.tblUdfValues.Where(x => udfIds.Contains(x.lUdfId) && x.lObjectId == id).ToListAsync().ConfigureAwait(false);

        return _mapper.Map<IEnumerable<CustomUserDefinedFieldValue>>(udfValues);
    }

    public async Task<bool> SaveValuesAsync(IEnumerable<CustomUserDefinedFieldValue> dataValues)
    {

        var entities = _mapper.Map<IEnumerable<tblUdfValue>>(dataValues);

        Context.tblUdfValues.AddRange(entities);
        // Returns true only when SaveChangesAsync writes at least one row. With empty input and no
        // other pending changes, the result is false.
        if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
        {
            return true;
        }

        return false;
    }
        public async Task<bool> DeleteValuesAsync(BOL.Domain.Enums.Objects.ObjectType objectType, int objectId)
        {
            int objectTypeId = (int)objectType;
            // The filter on the field's object type goes through the tblUdf navigation, so values
            // of other object types that share this object id are left alone.
            var entities = await Context.tblUdfValues.Where(x => x.lObjectId == objectId && x.tblUdf.lObjectTypeId == objectTypeId).ToListAsync().ConfigureAwait(false);
            // Having nothing to delete counts as success, and SaveChangesAsync is not called.
            if (entities.Count == 0)
            {
                return true;
            }

            Context.tblUdfValues.RemoveRange(entities);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }

            return false;

        }

    public async Task<bool> DeleteValuesAsync(int objectId, IEnumerable<CustomUserDefinedFieldValue> udfValues)
    {
        // Only each value's UdfId is used; the objectId parameter, not each value's ObjectId,
        // chooses the object.
        var ids = udfValues.Select(u => u.UdfId).ToList();
        var entities = await Context.tblUdfValues.Where(x => ids.Contains(x.lUdfId) && x.lObjectId == objectId).ToListAsync().ConfigureAwait(false);
        if (entities.Count == 0)
        {
            return true;
        }

        Context.tblUdfValues.RemoveRange(entities);
        if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
        {
            return true;
        }

        return false;

    }
    public async Task<bool> DeleteValuesByUdfAsync(int udfID)
    {
        var entities = await Context.tblUdfValues.Where(x => x.lUdfId == udfID).ToListAsync().ConfigureAwait(false);
        if (entities.Count == 0)
        {
            return true;
        }

        Context.tblUdfValues.RemoveRange(entities);
        if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
        {
            return true;
        }

        return false;

    }
    public async Task<bool> UpdateValuesAsync(IEnumerable<CustomUserDefinedFieldValue> dataValues)
    {
        // Empty input returns true early; otherwise SaveChangesAsync would report 0 rows and the
        // method would return false.
        if (!dataValues.Any())
        {
            return true;
        }
        foreach (var item in dataValues)
        {
            // Issues one query per item; an item whose row is missing is skipped.
            var udfValue = await Context.tblUdfValues.Where(x => x.lUdfId == item.UdfId && x.lObjectId == item.ObjectId).SingleOrDefaultAsync().ConfigureAwait(false);
            if (udfValue == null)
            {
                continue;
            }
            _mapper.Map(item, udfValue);
            // Setting the state to Modified makes EF Core write every column of the row, including
            // ones the mapping left unchanged.
            Context.Entry(udfValue).State = EntityState.Modified;
        }

        // If every item was skipped because its row was missing, and nothing else is pending, no
        // row is written and the method returns false.
        if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
        {
            return true;
        }

        return false;
    }
}
