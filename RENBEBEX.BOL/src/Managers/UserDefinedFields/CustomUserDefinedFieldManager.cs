/*
 * Loads custom user-defined fields with their group links and choices, and saves a field together
 * with those links and choices. Each read method gets the field rows from the field repository and
 * then makes further repository calls, one field at a time, to fill Groups and Choices. The
 * ungrouped query is the exception and fills only Choices. AddAsync and UpdateAsync write the
 * field row first, then sync group links through the associated-object update service and the
 * field-group repository, then sync choices against the stored ones, matched by Value.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;

namespace RENBEBEX.BOL.Managers.UserDefinedFields;

public class CustomUserDefinedFieldManager : RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields.ICustomUserDefinedFieldManager
{
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldRepository _customUserDefinedFieldRepository;
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldFieldGroupRepository _customUserDefinedFieldFieldGroupRepository;
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldChoiceRepository _customUserDefinedFieldChoiceRepository;
    private readonly RENBEBEX.BOL.Interfaces.Services.AssociatedObjects.IAssociatedObjectUpdateService _associatedObjectUpdateService;

    public CustomUserDefinedFieldManager(RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldRepository userDefinedFieldRepository, RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldFieldGroupRepository userDefinedFieldFieldGroupRepository, RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldChoiceRepository userDefinedFieldChoiceRepository, RENBEBEX.BOL.Interfaces.Services.AssociatedObjects.IAssociatedObjectUpdateService associatedObjectUpdateService)
    {
        _customUserDefinedFieldRepository = userDefinedFieldRepository;
        _customUserDefinedFieldFieldGroupRepository = userDefinedFieldFieldGroupRepository;
        _customUserDefinedFieldChoiceRepository = userDefinedFieldChoiceRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
    }

    public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CustomUserDefinedField>> GetForObjectTypeAsync(ObjectType objectType)
    {
        System.Collections.Generic.IEnumerable<CustomUserDefinedField> udfs = await _customUserDefinedFieldRepository.GetForObjectTypeAsync(objectType).ConfigureAwait(false);
        // Every field costs two more awaited repository calls, made in turn, so loading N fields
        // makes 2N + 1 calls in all.
        foreach (CustomUserDefinedField udf in udfs)
        {
            udf.Groups.AddRange(await _customUserDefinedFieldRepository.GetGroupsAsync(udf.Id).ConfigureAwait(false));
            udf.Choices.AddRange(await _customUserDefinedFieldRepository.GetChoicesAsync(udf.Id).ConfigureAwait(false));
        }

        return udfs;
    }

    public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CustomUserDefinedField>> GetForGroupAsync(int groupId)
    {
        System.Collections.Generic.IEnumerable<CustomUserDefinedField> udfs = await _customUserDefinedFieldRepository.GetForGroupAsync(groupId).ConfigureAwait(false);
        foreach (CustomUserDefinedField udf in udfs)
        {
            udf.Groups.AddRange(await _customUserDefinedFieldRepository.GetGroupsAsync(udf.Id).ConfigureAwait(false));
            udf.Choices.AddRange(await _customUserDefinedFieldRepository.GetChoicesAsync(udf.Id).ConfigureAwait(false));
        }

        return udfs;
    }

    public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CustomUserDefinedField>> GetUngroupedForObjectTypeAsync(ObjectType objectType)
    {
        // Only Choices are loaded here. These fields come from the ungrouped query, and the group
        // manager reads only their Id and Name.
        System.Collections.Generic.IEnumerable<CustomUserDefinedField> udfs = await _customUserDefinedFieldRepository.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false);
        foreach (CustomUserDefinedField udf in udfs)
        {
            udf.Choices.AddRange(await _customUserDefinedFieldRepository.GetChoicesAsync(udf.Id).ConfigureAwait(false));
        }

        return udfs;
    }

    public async System.Threading.Tasks.Task<CustomUserDefinedField> GetAsync(int id)
    {
        CustomUserDefinedField udf = await _customUserDefinedFieldRepository.GetAsync(id).ConfigureAwait(false);
        // An unknown id gives null back with no further lookups, so callers must check for null.
        if (udf != null)
        {
            udf.Groups.AddRange(await _customUserDefinedFieldRepository.GetGroupsAsync(udf.Id).ConfigureAwait(false));
            udf.Choices.AddRange(await _customUserDefinedFieldRepository.GetChoicesAsync(udf.Id).ConfigureAwait(false));
        }

        return udf;
    }

    public async System.Threading.Tasks.Task<int> AddAsync(CustomUserDefinedField udf)
    {
        // The new id must be on udf before the two syncs below, because both use udf.Id as the
        // owner key.
        udf.Id = await _customUserDefinedFieldRepository.AddAsync(udf).ConfigureAwait(false);
        await UpdateGroupsAsync(udf).ConfigureAwait(false);
        await UpdateChoicesAsync(udf).ConfigureAwait(false);
        return udf.Id;
    }

    public async System.Threading.Tasks.Task UpdateAsync(CustomUserDefinedField udf)
    {
        // The field row is written first, then group links, then choices. A failure partway leaves
        // the earlier writes in place.
        await _customUserDefinedFieldRepository.UpdateAsync(udf).ConfigureAwait(false);
        await UpdateGroupsAsync(udf).ConfigureAwait(false);
        await UpdateChoicesAsync(udf).ConfigureAwait(false);
    }

    private async System.Threading.Tasks.Task UpdateGroupsAsync(CustomUserDefinedField udf)
    {
        // udf.Groups, as held on the object, is the full wanted set of group links for this field.
        await _associatedObjectUpdateService.UpdateAsync(_customUserDefinedFieldFieldGroupRepository, udf.Id, udf.Groups).ConfigureAwait(false);
    }

    private async System.Threading.Tasks.Task UpdateChoicesAsync(CustomUserDefinedField udf)
    {
        // Stored choices are read fresh from the choice repository and compared with udf.Choices,
        // matched by Value. The update callback does nothing, so a choice whose Value is on both
        // sides gets no write. The only writes this call can make are the add and remove
        // callbacks, each scoped to udf.Id.
        await _associatedObjectUpdateService.UpdateAsync(
            item => item.Value,
            await _customUserDefinedFieldChoiceRepository.GetForAsync(udf.Id).ConfigureAwait(false),
            udf.Choices,
            item => _customUserDefinedFieldChoiceRepository.AddAsync(udf.Id, item),
            (updated, existing) => System.Threading.Tasks.Task.CompletedTask,
            item => _customUserDefinedFieldChoiceRepository.RemoveAsync(udf.Id, item)
        ).ConfigureAwait(false);
    }
}
