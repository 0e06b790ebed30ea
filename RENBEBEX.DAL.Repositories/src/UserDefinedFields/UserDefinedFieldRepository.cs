/*
 * Reads and writes user-defined fields and their choices through the shared lazily supplied
 * context, and converts between entities and domain objects with AutoMapper. Saving adds a new
 * field entity. Updating reconciles choices by id or by case-insensitive name. It first deletes
 * dropped choices and their stored values in one save, then renames kept choices, copies the
 * field's own values and adds new choices in a second save. Group reads and group membership
 * changes go through context methods, and the synchronous work is wrapped by AsyncHelper.
 */
using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.UserDefinedFields
{
	public class UserDefinedFieldRepository : BaseRepository, IUserDefinedFieldRepository
	{
		private IMapper _mapper;

		public UserDefinedFieldRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
			: base(lazyContext)
		{
			_mapper = mapper;
		}

		public async Task<UserDefinedField> SaveUserDefinedFieldAsync(UserDefinedField udf)
		{
			var entity = _mapper.Map<tblUdf>(udf);
			Context.tblUdfs.Add(entity);
			int? result = await Context.SaveChangesAsync().ConfigureAwait(false);
			// When the save writes rows, the tracked entity is mapped back so that any
			// store-generated values come with it; otherwise the caller's own object is returned.
			if(result > 0)
			{
				return _mapper.Map<UserDefinedField>(entity);
			}

			return udf;
		}

		public async Task<UserDefinedField> UpdateUserDefinedFieldAsync(UserDefinedField udf)
		{
			// Find added/removed choices from the IDs and choice names
			var existingChoices = Context.tblUdfChoices.Where(x => x.lUdfId == udf.Id).ToList();
			var updatedChoiceNames = udf.Choices.Select(x => x.Value.ToUpperInvariant()).ToList();
			var updatedChoiceIds = udf.Choices.Select(x => x.Key).ToList();
			// An existing choice is kept if its name matches an incoming value ignoring case, or
			// if its id matches an incoming key; for example, existing {5:"Red"} with incoming
			// {0:"RED"} keeps choice 5 because the names match.
			var updateChoices = existingChoices.Where(x => updatedChoiceNames.Contains(x.sName.ToUpperInvariant()) || updatedChoiceIds.Contains(x.lUdfChoiceId)).ToList();
			var updateChoiceIds = updateChoices.Where(x => x.lUdfChoiceId != 0).Select(x => x.lUdfChoiceId).ToList();
			// Every existing choice that was not kept is deleted.
			var deleteChoices = existingChoices.Where(x => !updateChoiceIds.Contains(x.lUdfChoiceId)).ToList();
			var updateChoiceNames = updateChoices.Select(x => x.sName.ToUpperInvariant()).ToList();
			// An incoming choice counts as new only when neither its name nor its key matches a
			// kept choice.
			var additions = udf.Choices.Where(x => !updateChoiceNames.Contains(x.Value.ToUpperInvariant()) && !updateChoiceIds.Contains(x.Key));
			var deleteIds = deleteChoices.Select(x => x.lUdfChoiceId).ToList();
			// Stored values that point at deleted choices are removed with them and saved at once,
			// so these deletions are counted in deleteCount before the second save.
			var udfValues = Context.tblUdfValues.Where(x => x.lUdfChoiceId.HasValue && deleteIds.Contains(x.lUdfChoiceId.Value)).ToList();
			Context.tblUdfValues.RemoveRange(udfValues);
			Context.tblUdfChoices.RemoveRange(deleteChoices);
			var deleteCount = Context.SaveChanges();

			foreach (var existing in updateChoices)
			{
				// Each kept choice takes the name of the first incoming choice that matches it by
				// name or id, so a case-only change such as "red" to "Red" is written.
				Context.Entry(existing).CurrentValues.SetValues(new
				{
					sName = udf.Choices.FirstOrDefault(x => x.Value.Equals(existing.sName, StringComparison.InvariantCultureIgnoreCase) || x.Key.Equals(existing.lUdfChoiceId)).Value
				});
			}

			var udfEntity = await Context.tblUdfs.Where(x => x.lUdfId == udf.Id).SingleOrDefaultAsync().ConfigureAwait(false);
			var mapEntity = _mapper.Map<tblUdf>(udf);
			// SetValues copies the mapped field's scalar properties onto the tracked row loaded
			// above.
			Context.Entry(udfEntity).CurrentValues.SetValues(mapEntity);

			// Marking the row Modified makes every property be written, not only the ones that
			// changed.
			Context.Entry(udfEntity).State = EntityState.Modified;

			// New choices are attached through the field's choice collection and linked by lUdfId.
			foreach (var kpd in additions)
			{
				udfEntity.tblUdfChoices.Add(new tblUdfChoice
				{
					sName = kpd.Value,
					lUdfId = udf.Id
				});
			}

			int? result = await Context.SaveChangesAsync().ConfigureAwait(false);
			// The field is returned when either save touched any rows; when nothing changed at
			// all, null is returned.
			if (result + deleteCount > 0)
			{
				return _mapper.Map<UserDefinedField>(udfEntity);
			}

			return null;
		}

		public Task DeleteUserDefinedFieldAsync(int id)
		{
			return AsyncHelper.Async(() =>
			{
				Context.DeleteUserDefinedField(id);
			});
		}

		public async Task<UserDefinedField> GetUdfByIdAsync(int id)
		{
			var udf = await Context.tblUdfs.Where(x => x.lUdfId == id).FirstOrDefaultAsync().ConfigureAwait(false);

			return _mapper.Map<UserDefinedField>(udf);
		}

		public async Task<IEnumerable<UserDefinedField>> GetUDFsByObjectTypeAsync(ObjectType objectType)
		{
			int oType = (int)objectType;
			// Choices are loaded in the same query through Include, and fields come back sorted by
			// lOrder.
			var udfs = await Context.tblUdfs.Where(x => x.lObjectTypeId == oType)
				.Include(x => x.tblUdfChoices)
				.OrderBy(x => x.lOrder)
				.ToListAsync().ConfigureAwait(false);

			// Convert udfs from csharp object to custom object
			IEnumerable<UserDefinedField> udfFields = _mapper.Map<IEnumerable<UserDefinedField>>(udfs);

			return udfFields;
		}

		public Task<IEnumerable<UserDefinedField>> GetUdfsForGroupAsync(int id)
		{
			return AsyncHelper.Async(() =>
			{
				var result = Context.GetUdfsForGroup(id);
				// Each field's choices are loaded with one extra query per field and mapped into
				// id/name pairs.
				var orderedResult = _mapper.Map<IEnumerable<UserDefinedField>>(result.OrderBy(y => y.lOrder));

				foreach (var field in orderedResult)
				{
					field.Choices = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(Context.tblUdfChoices.Where(x => x.lUdfId == field.Id).ToList());
				}

				return orderedResult;
			});
		}

		public Task<IEnumerable<UserDefinedField>> GetUdfsForGroupAsync(ObjectType objectType, int groupId)
		{
			return AsyncHelper.Async(() =>
			{
				// Runs the same steps as the single-argument overload, keyed on groupId.
				var result = Context.GetUdfsForGroup(groupId);
				var orderedResult = _mapper.Map<IEnumerable<UserDefinedField>>(result.OrderBy(y => y.lOrder));

				foreach (var field in orderedResult)
				{
					field.Choices = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(Context.tblUdfChoices.Where(x => x.lUdfId == field.Id).ToList());
				}

				return orderedResult;
			});
		}

		public Task<IEnumerable<UserDefinedField>> GetUngroupedUDFsByObjectTypeAsync(ObjectType objectType)
		{
			return AsyncHelper.Async(() =>
			{
				// Fields of the given object type that belong to no group are mapped first, and
				// then their choices are loaded with one query per field.
				var udfs = Context.GetUngroupedUdfs((int)objectType);
				var udfFields = _mapper.Map<IEnumerable<UserDefinedField>>(udfs);
				foreach (var field in udfFields)
				{
					var choices = Context.tblUdfChoices.Where(x => x.lUdfId == field.Id).ToList();
					field.Choices = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(choices);
				}

				return udfFields;
			});
		}

		public async Task<IEnumerable<UserDefinedField>> SaveOrdering(IEnumerable<KeyValuePair<int, int>> orderedData)
		{
			var updatedUdf = new List<tblUdf>();
			var ids = orderedData.Select(x => x.Key).ToList();
			// All the requested fields are loaded in one query, and then each pair's value becomes
			// that field's lOrder; for example, the pair (12, 3) sets field 12 to order 3.
			var udfs = await Context.tblUdfs.Where(x => ids.Contains(x.lUdfId)).ToListAsync().ConfigureAwait(false);
			foreach (var item in orderedData)
			{
				// Can be done via AutoMapper but I don't really want to setup more mapping profile
				// just for this.
				var entity = udfs.Where(x => x.lUdfId == item.Key).SingleOrDefault();
				entity.lOrder = item.Value;
				Context.Entry(entity).State = EntityState.Modified;
				updatedUdf.Add(entity);
			}

			await Context.SaveChangesAsync().ConfigureAwait(false);
			// The result follows the order of orderedData, not the new lOrder values.
			return _mapper.Map<IEnumerable<BOL.Domain.UserDefinedFields.UserDefinedField>>(updatedUdf);
		}

		public Task<IEnumerable<int>> GetUdfGroupsAsync(int udfId)
		{
			return AsyncHelper.Async<IEnumerable<int>>(() =>
			{
				// The stored procedure is called with udfId as @p0, and only the group id of each
				// returned row is kept.
				return Context.tblUdfGroups
						.FromSqlRaw("dbo.usp_UserDefinedFieldGroup_ListForUserDefinedField @p0", udfId)
						.AsEnumerable()
						.Select(g => g.lUdfGroupId);
			});
		}

		public Task SetUdfGroupsAsync(int udfId, IEnumerable<int> groupIds)
		{
			return AsyncHelper.Async(() =>
			{
				// Remove groups not in the current list
				foreach (var groupId in Context.tblUdfGroup_Udfs.Where(x => x.lUdfId == udfId).Select(x => x.lUdfGroupId).AsEnumerable().Where(x => !groupIds.Contains(x)))
				{
					Context.RemoveUdfFromGroup(groupId, udfId);
				}

				// Add groups
				foreach (var groupId in groupIds)
				{
					// Every requested group is then passed to AddUdfToGroup, including groups the
					// field already belongs to.
					Context.AddUdfToGroup(groupId, udfId);
				}
			});
		}
	}
}
