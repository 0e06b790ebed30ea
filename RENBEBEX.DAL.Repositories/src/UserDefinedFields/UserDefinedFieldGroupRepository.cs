/*
 * Manages UDF groups stored in tblUdfGroups and their links to UDFs, held as tblUdfGroup_Udf join
 * rows. Save and update rebuild the link list from the domain object's Udfs ids by querying
 * tblUdfs, so an id with no matching UDF row gets no link and raises no error. Deletion first
 * detaches the group from map areas, UDF links, obligations and obligation conditions, saves that,
 * and deletes the group row in a second save. Saved entities are mapped back to
 * UserDefinedFieldGroup so callers see database-generated values.
 */
using System;
using AutoMapper;
using System.Threading.Tasks;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields
{
    public class UserDefinedFieldGroupRepository : BaseRepository, IUserDefinedFieldGroupRepository
    {
        private IMapper _mapper;

        public UserDefinedFieldGroupRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        public async Task<IEnumerable<UserDefinedFieldGroup>> GetAllGroupsObjectTypeIdAsync(int id)
        {
            // The id is an object type id, not a group id; the groups come back ordered by sName.
            var result = await Context.tblUdfGroups
                .Where(x => x.lObjectTypeId == id)
                .OrderBy(x => x.sName)
                .ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<UserDefinedFieldGroup>>(result);
        }


        public async Task<UserDefinedFieldGroup> GetGroupByIdAsync(int id)
        {
            var group = await Context.tblUdfGroups.Where(x => x.lUdfGroupId == id)
                .SingleOrDefaultAsync().ConfigureAwait(false);
            return _mapper.Map<UserDefinedFieldGroup>(group);
        }

        public async Task<UserDefinedFieldGroup> SaveUdfGroupAsync(UserDefinedFieldGroup udfGroup)
        {
            // This query is only built here; it runs when ToListAsync is awaited below, as an IN
            // filter over the group's UDF ids.
            var udfs = Context.tblUdfs.Where(x => udfGroup.Udfs.Contains(x.lUdfId));
            var udfGroupEntity = _mapper.Map<tblUdfGroup>(udfGroup);
            var entityForSave = udfGroupEntity;
            // Every link row references the new group entity object, not a key, so EF Core inserts
            // the group first and fills the generated key into the links.
            entityForSave.tblUdfGroup_Udf = await udfs.Select(x =>
                    new tblUdfGroup_Udf
                    {
                        tblUdfGroup = udfGroupEntity,
                        tblUdf = x
                    }).ToListAsync().ConfigureAwait(false);
            Context.tblUdfGroups.Add(udfGroupEntity);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                // Mapping from the saved entity returns the generated group id, which the caller's
                // object lacks.
                return _mapper.Map<UserDefinedFieldGroup>(udfGroupEntity);
            }

            // When nothing was written, the caller's own object comes back unchanged, with no id
            // assigned.
            return udfGroup;
        }

        public async Task<UserDefinedFieldGroup> UpdateUdfGroupAsync(UserDefinedFieldGroup udfGroup)
        {
            // The existing links are included so they are tracked when the collection is replaced
            // below.
            var group = await Context.tblUdfGroups
                .Include(x => x.tblUdfGroup_Udf)
                .Where(x => x.lUdfGroupId == udfGroup.Id)
                .SingleOrDefaultAsync().ConfigureAwait(false);

            var groupEntity = group;

            // The replacement links are built with a synchronous ToList, in the same way as in
            // SaveUdfGroupAsync.
            groupEntity.tblUdfGroup_Udf = Context.tblUdfs.Where(x => udfGroup.Udfs.Contains(x.lUdfId))
                .Select(x => new tblUdfGroup_Udf { tblUdfGroup = groupEntity, tblUdf = x }).ToList();

            // map our changes onto it.
            _mapper.Map(udfGroup, groupEntity, typeof(UserDefinedFieldGroup), typeof(tblUdfGroup));

            Context.Entry(groupEntity).State = EntityState.Modified;
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return _mapper.Map<UserDefinedFieldGroup>(groupEntity);
            }

            // Null, not the input, signals that the save wrote no rows.
            return null;
        }

        public async Task<bool> DeleteUdfGroupAsync(int id)
        {
            int result;
            var group = await Context.tblUdfGroups.Include(x => x.tblUdfGroup_Udf).Where(x => x.lUdfGroupId == id).SingleOrDefaultAsync().ConfigureAwait(false);

            var groupEntity = group;
            // Remove any map area associations first.
            foreach (var tblMapArea in groupEntity.tblMapAreas.ToList())
            {
                groupEntity.tblMapAreas.Remove(tblMapArea);
            }

            // Remove group association with UDFs. 
            foreach (var link in groupEntity.tblUdfGroup_Udf.ToList())
            {
                groupEntity.tblUdfGroup_Udf.Remove(link);
            }

            // Remove group from requirements.
            foreach (var tblObligation in Context.tblObligations.Where(x => x.lUdfGroupId == groupEntity.lUdfGroupId))
            {
                tblObligation.lUdfGroupId = null;
            }

            // Remove group from any conditions.
            foreach (var tblObligation_Condition in Context.tblObligationCondition.Where(x => x.lUdfGroupId == groupEntity.lUdfGroupId))
            {
                tblObligation_Condition.lUdfGroupId = null;
            }

            // This first save writes all the unlinking; the group row is only marked Deleted after
            // it succeeds.
            result = await Context.SaveChangesAsync().ConfigureAwait(false);

            // Delete the group.
            Context.Entry(groupEntity).State = EntityState.Deleted;
            // Both save counts are added, e.g. two links removed and one obligation cleared gives
            // 3, plus 1 for the group gives 4, so the method returns true if either save wrote
            // anything.
            result += await Context.SaveChangesAsync().ConfigureAwait(false);

            if (result > 0)
            {
                return true;
            }

            return false;
        }

        public async Task<bool> RemoveGroupFromObligationsAsync(int id)
        {
            // This does the obligation step of DeleteUdfGroupAsync on its own; when no obligation
            // holds the group the save writes nothing and the result is false.
            var objectsWithThisGroup = await Context.tblObligations.Where(x => x.lUdfGroupId == id).ToListAsync().ConfigureAwait(false);

            objectsWithThisGroup.ForEach(x =>
            {
                x.lUdfGroupId = null;
                Context.Entry(x).State = EntityState.Modified;
            });
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0)
            {
                return true;
            }
            return false;
        }

    }
}
