/*
 * Reads, inserts, updates and deletes rows of tblUdfValues, each identified by a UDF id plus an
 * object id, and translates between tblUdfValue entities and UdfValue domain objects with
 * AutoMapper. Each write method ends in a single SaveChangesAsync call and reports true when that
 * call wrote at least one row. The delete methods return true early when nothing matches, so an
 * empty delete counts as success. The group lookup calls a context method rather than LINQ and
 * hands it to AsyncHelper.Async as a delegate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields
{
    public class UdfValueRepository : BaseRepository, IUdfValueRepository
    {
        private IMapper _mapper;

        public UdfValueRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public async Task<UdfValue> GetUdfValueByIdAsync(int udfId, int objectId)
        {
            // SingleOrDefaultAsync throws if more than one row shares the UDF id and object id
            // pair, and gives null to the mapper when none does.
            var item = await Context.tblUdfValues.Where(x => (x.lUdfId == udfId) && (x.lObjectId == objectId))
                .SingleOrDefaultAsync().ConfigureAwait(false);

            return _mapper.Map<UdfValue>(item);
        }

        public Task<IEnumerable<UdfValue>> GetUdfValuesForObjectAndGroup(int objectId, ObjectType objectType, int groupId)
        {
            return AsyncHelper.Async(() =>
            {

                // The enum is cast because the context method takes the object type as its numeric
                // id.
                var item = Context.GetUdfValuesForObjectAndGroup(objectId, (int)objectType, groupId);
                return _mapper.Map<IEnumerable<UdfValue>>(item);
            });
        }

        public async Task<IEnumerable<UdfValue>> GetValuesAsync(int id, IEnumerable<int> udfIds)
        {
            // The id list becomes an IN filter in SQL, so an empty udfIds yields no rows, and
            // values of other objects are excluded by the lObjectId test.
            var items = await Context.tblUdfValues.Where(x => udfIds.Contains(x.lUdfId) && x.lObjectId == id).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<UdfValue>>(items);

        }

        public async Task<bool> SaveUdfValuesAsync(IEnumerable<UdfValue> dataValues)
        {
            var mapped = _mapper.Map<IEnumerable<tblUdfValue>>(dataValues);
            // Only inserts new rows; values already stored for the same UDF and object are not
            // looked up or changed here, which is what UpdateUdfValuesAsync does.
            Context.tblUdfValues.AddRange(mapped);
            // An empty dataValues adds nothing, so the save writes zero rows and the method
            // returns false.
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

        public async Task<bool> DeleteUdfValuesAsync(ObjectType objectType, int objectId)
        {
            var objectTypeId = (int)objectType;
            // The value row holds no object type, so the filter goes through the tblUdf
            // navigation; values of another object type that happens to share objectId are kept.
            var values = await Context.tblUdfValues
                .Where(x => x.lObjectId == objectId && x.tblUdf.lObjectTypeId == objectTypeId)
                .ToListAsync().ConfigureAwait(false);

            if (values.Count == 0)
            {
                return true;
            }

            Context.tblUdfValues.RemoveRange(values);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

        public async Task<bool> DeleteUdfValuesAsync(int objectId, IEnumerable<UdfValue> udfValues)
        {
            // Only each value's UdfId is read; the values' own ObjectId is ignored in favour of
            // the objectId argument.
            var ids = udfValues.Select(u => u.UdfId).ToList();
            var values = await Context.tblUdfValues
                .Where(x => ids.Contains(x.lUdfId) && x.lObjectId == objectId)
                .ToListAsync().ConfigureAwait(false);

            if (values.Count == 0)
            {
                return true;
            }

            Context.tblUdfValues.RemoveRange(values);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

        // Delete UDF Values on UDF change
        public async Task<bool> DeleteUdfValuesByUdfAsync(int udfID)
        {
            var values = await Context.tblUdfValues
                .Where(x => x.lUdfId == udfID)
                .ToListAsync().ConfigureAwait(false);

            if (values.Count == 0)
            {
                return true;
            }

            Context.tblUdfValues.RemoveRange(values);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

        public async Task<bool> UpdateUdfValuesAsync(IEnumerable<UdfValue> dataValues)
        {
            // An empty input returns true without touching the database, unlike
            // SaveUdfValuesAsync, which returns false for it.
            if (!dataValues.Any())
            {
                return true;
            }

            foreach (var item in dataValues)
            {
                // Each item costs one query; a missing row yields null here and the item is
                // skipped.
                var current = await Context.tblUdfValues
                    .Where(x => x.lUdfId == item.UdfId && x.lObjectId == item.ObjectId)
                    .SingleOrDefaultAsync().ConfigureAwait(false);

                if (current == null)
                {
                    continue;
                }

                // Mapping onto the loaded entity keeps its key and tracking, so the save issues an
                // UPDATE rather than an insert.
                _mapper.Map(item, current, typeof(UdfValue), typeof(tblUdfValue));
                // Marking the entity Modified flags every column, so the row is written even when
                // the mapped values equal the stored ones.
                Context.Entry(current).State = EntityState.Modified;
            }

            // If no item matched an existing row, nothing is marked, the save writes zero rows and
            // the result is false, even though the input was not empty.
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }

            return false;

        }
    }
}
