/*
 * Assembles the groups of custom user-defined fields for an object type, and saves a group
 * together with the fields that belong to it. GetForObjectTypeAsync reads the stored groups and,
 * if any fields have no group, appends a made-up group with Id 0 that holds them. It then fills
 * each stored group's field list with one field-manager call per group. AddAsync and UpdateAsync
 * write the group row first and then pass the wanted field ids to the associated-object update
 * service through the group-field repository, so the group id is known before membership is
 * synced.
 */
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.UserDefinedFields;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.UserDefinedFields;

public class CustomUserDefinedFieldGroupManager : RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields.ICustomUserDefinedFieldGroupManager
{
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldGroupRepository _customUserDefinedFieldGroupRepository;
    private readonly RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields.ICustomUserDefinedFieldManager _customUserDefinedFieldManager;
    private readonly RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService _translationService;
    private readonly RENBEBEX.BOL.Interfaces.Services.AssociatedObjects.IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldGroupFieldRepository _customUserDefinedFieldGroupFieldRepository;

    public CustomUserDefinedFieldGroupManager(RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldGroupRepository customUserDefinedFieldGroupRepository, RENBEBEX.BOL.Interfaces.Managers.UserDefinedFields.ICustomUserDefinedFieldManager customUserDefinedFieldManager, RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService translationService, RENBEBEX.BOL.Interfaces.Services.AssociatedObjects.IAssociatedObjectUpdateService associatedObjectUpdateService, RENBEBEX.BOL.Interfaces.Repositories.Data.UserDefinedFields.ICustomUserDefinedFieldGroupFieldRepository customUserDefinedFieldGroupFieldRepository)
    {
        _customUserDefinedFieldGroupRepository = customUserDefinedFieldGroupRepository;
        _customUserDefinedFieldManager = customUserDefinedFieldManager;
        _translationService = translationService;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _customUserDefinedFieldGroupFieldRepository = customUserDefinedFieldGroupFieldRepository;
    }

    public async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<CustomUserDefinedFieldGroup>> GetForObjectTypeAsync(ObjectType objectType)
    {
        System.Collections.Generic.IEnumerable<CustomUserDefinedFieldGroup> groups = await _customUserDefinedFieldGroupRepository.GetForObjectTypeAsync(objectType).ConfigureAwait(false);

        System.Collections.Generic.IEnumerable<CustomUserDefinedField> ungroupedUdfs = await _customUserDefinedFieldManager.GetUngroupedForObjectTypeAsync(objectType).ConfigureAwait(false);
        // The extra group is added only when ungrouped fields exist, so an object type whose
        // fields all have a group gets back just its stored groups.
        if (ungroupedUdfs.Any())
        {
            // Id 0 marks this group as made up rather than stored; the loop below tests for it to
            // skip the per-group lookup, because its fields are already filled here.
            CustomUserDefinedFieldGroup group = new CustomUserDefinedFieldGroup
            {
                Id = 0,
                Name = _translationService.GetTranslation("Ungrouped")
            };
            // Each field is cut down to an id/name pair, which is all a group keeps of its fields.
            group.UserDefinedFields.AddRange(ungroupedUdfs.Select(x => new System.Collections.Generic.KeyValuePair<int, string>(x.Id, x.Name)));
            // Append returns a new sequence with the ungrouped group last, rather than changing
            // the repository's result.
            groups = groups.Append(group);
        }

        foreach (CustomUserDefinedFieldGroup udfGroup in groups)
        {
            // Any group with Id 0 is skipped. Every other group costs one field-manager call, made
            // one after another.
            if (udfGroup.Id != 0)
            {
                System.Collections.Generic.IEnumerable<CustomUserDefinedField> udfs = await _customUserDefinedFieldManager.GetForGroupAsync(udfGroup.Id).ConfigureAwait(false);
                udfGroup.UserDefinedFields.AddRange(udfs.Select(x => new System.Collections.Generic.KeyValuePair<int, string>(x.Id, x.Name)));
            }
        }

        return groups;
    }

    public async System.Threading.Tasks.Task<int> AddAsync(CustomUserDefinedFieldGroup group, System.Collections.Generic.IEnumerable<int> udfIds)
    {
        // The repository's new id is written back onto the caller's group before membership is
        // synced, because that sync needs the id; the same id is then returned.
        group.Id = await _customUserDefinedFieldGroupRepository.AddAsync(group).ConfigureAwait(false);
        await UpdateUdfsAsync(group.Id, udfIds).ConfigureAwait(false);
        return group.Id;
    }

    public async System.Threading.Tasks.Task UpdateAsync(CustomUserDefinedFieldGroup group, System.Collections.Generic.IEnumerable<int> udfIds)
    {
        await _customUserDefinedFieldGroupRepository.UpdateAsync(group).ConfigureAwait(false);
        // The group row is written before membership, so a failure in the sync leaves the updated
        // row in place.
        await UpdateUdfsAsync(group.Id, udfIds).ConfigureAwait(false);
    }

    private async System.Threading.Tasks.Task UpdateUdfsAsync(int groupId, System.Collections.Generic.IEnumerable<int> udfIds)
    {
        // The group-field repository is handed to the shared update service, with the group id as
        // owner and udfIds as the wanted set.
        await _associatedObjectUpdateService.UpdateAsync(_customUserDefinedFieldGroupFieldRepository, groupId, udfIds).ConfigureAwait(false);
    }
}
