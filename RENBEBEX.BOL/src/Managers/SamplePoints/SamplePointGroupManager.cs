/*
 * Coordinates sample point groups between several repositories. Reads add the member sample point
 * ids, attached documents and the name of the last updating user to what the group repository
 * returns. Add and update run in a fixed order: save the group, then its documents, then its
 * sample point membership, then an object log entry. Membership is changed through the associated
 * object update service, which compares the repository's current member ids with the ids on the
 * group. Restore and delete each pair one repository call with a log entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.SamplePoints;

public class SamplePointGroupManager : ISamplePointGroupManager
{
    private readonly ISamplePointGroupRepository _samplePointGroupRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IObjectLogRepository _objectLogRepository;
    private readonly ISamplePointRepository _samplePointRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IDocumentManager _documentManager;
    private readonly ISamplePointGroupSamplePointRepository _samplePointGroupSamplePointRepository;
    private readonly ITranslationService _translationService;

    public SamplePointGroupManager(
        ISamplePointGroupRepository samplePointGroupRepository,
        IUsersRepository usersRepository,
        IObjectLogRepository objectLogRepository,
        ISamplePointRepository samplePointRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IDocumentManager documentManager,
        ISamplePointGroupSamplePointRepository samplePointGroupSamplePointRepository,
        ITranslationService translationService
        )
    {
        _samplePointGroupRepository = samplePointGroupRepository;
        _usersRepository = usersRepository;
        _objectLogRepository = objectLogRepository;
        _samplePointRepository = samplePointRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _documentManager = documentManager;
        _samplePointGroupSamplePointRepository = samplePointGroupSamplePointRepository;
        _translationService = translationService;
    }

    public async Task<SamplePointGroup> GetAsync(int samplePointGroupId)
    {
        SamplePointGroup? samplePointGroup = await _samplePointGroupRepository.GetAsync(samplePointGroupId)
            .ConfigureAwait(false);
        
        if (samplePointGroup != null)
        {
            // Passes 0 as the second argument, the same value UpdateSamplePointsAsync uses, so the
            // ids loaded here match the list that later membership updates compare against.
            IEnumerable<TreeNodeItem> samplePoints = await _samplePointGroupSamplePointRepository
                .GetForAsync(samplePointGroupId, 0)
                .ConfigureAwait(false);
            // AddRange appends to whatever the repository already put in SamplePointIds and
            // Documents; it does not replace them.
            samplePointGroup.SamplePointIds.AddRange(samplePoints.Select(x => x.Id));
            samplePointGroup.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(samplePointGroupId, ObjectType.SamplePointGroup)
                .ConfigureAwait(false));
            DatabaseUser? user = await _usersRepository.GetByIdAsync(samplePointGroup.UpdateUserId).ConfigureAwait(false);
            // If no user is found, the name becomes an empty string rather than null.
            samplePointGroup.UpdateUsername = user?.Name ?? string.Empty;
        }

        return samplePointGroup;
    }

    public async Task<IEnumerable<SamplePointGroup>> GetAllAsync()
    {
        // Only member ids are added here, with one membership query per group run one after
        // another. Documents and updater names are not loaded.
        IEnumerable<SamplePointGroup> samplePointGroups = await _samplePointGroupRepository.GetAllAsync()
            .ConfigureAwait(false);

        foreach (SamplePointGroup samplePointGroup in samplePointGroups)
        {
            IEnumerable<TreeNodeItem> samplePoints = await _samplePointGroupSamplePointRepository
                .GetForAsync(samplePointGroup.Id, 0)
                .ConfigureAwait(false);
            samplePointGroup.SamplePointIds.AddRange(samplePoints.Select(x => x.Id));
        }
        return samplePointGroups;
    }

    public async Task<IEnumerable<SamplePointGroup>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities)
    {
        IEnumerable<SamplePointGroup> sampleDesigns = await _samplePointGroupRepository
            .GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities)
            .ConfigureAwait(false);
        foreach (SamplePointGroup samplingDesign in sampleDesigns)
        {
            // Both names are decorated with the group's status through ApplyStatusToName, so the
            // sort below orders by the decorated LongName.
            samplingDesign.LongName = samplingDesign.LongName.ApplyStatusToName(samplingDesign.Status, _translationService);
            samplingDesign.ShortName = samplingDesign.ShortName.ApplyStatusToName(samplingDesign.Status, _translationService);
        }

        // OrderBy is deferred, so the sort runs each time the result is enumerated.
        return sampleDesigns.OrderBy(x => x.LongName).AsEnumerable();
    }
    
    /// <summary>
    /// Unlike the other reads in this class, this passes the caller's site id through unchanged.
    /// </summary>
    public Task<IEnumerable<TreeNodeItem>> GetSamplePointsAsync(int samplePointGroupId, int siteId)
    {
        return _samplePointGroupSamplePointRepository.GetForAsync(samplePointGroupId, siteId);
    }

    public async Task<int> AddAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        // The Id is reset so the repository inserts a new record. It is then replaced by the
        // returned id, which the document, membership and log steps below all use, so those steps
        // must stay after this call.
        samplePointGroup.Id = 0;
        samplePointGroup.Id = await _samplePointGroupRepository.AddAsync(samplePointGroup, userPrincipalities)
            .ConfigureAwait(false);
       
        // The selection is lazy and is enumerated when the document manager consumes it.
        var documentIds = samplePointGroup.Documents.Select(document => document.Id);
        await _documentManager.AddAssociatedDocumentsAsync(documentIds, samplePointGroup.Id, ObjectType.SamplePointGroup)
            .ConfigureAwait(false);
        
        await UpdateSamplePointsAsync(samplePointGroup, updateSelections, userPrincipalities).ConfigureAwait(false);
        
        await _objectLogRepository.AddAsync(ObjectType.SamplePointGroup, samplePointGroup.Id, LogEntryType.CreatedManually, userPrincipalities)
            .ConfigureAwait(false);        
        
        return samplePointGroup.Id;
    }

    public async Task<int> UpdateAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities, bool updateSelections)
    {
        // Documents are tied to the id the repository returns, while the membership update and the
        // log entry use samplePointGroup.Id.
        int samplePointGroupId = await _samplePointGroupRepository.UpdateAsync(samplePointGroup, userPrincipalities)
            .ConfigureAwait(false);
        
        var documentIds = samplePointGroup.Documents.Select(document => document.Id);
        await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, samplePointGroupId, ObjectType.SamplePointGroup)
            .ConfigureAwait(false);
        
        // Runs after the group is saved, so membership changes apply to the stored group.
        await UpdateSamplePointsAsync(samplePointGroup, updateSelections, userPrincipalities).ConfigureAwait(false);
        
        await _objectLogRepository.AddAsync(ObjectType.SamplePointGroup, samplePointGroup.Id, LogEntryType.Changed, userPrincipalities)
            .ConfigureAwait(false);
        
        return samplePointGroupId;
    }

    /// <summary>
    /// Fills in only the updater's name; member ids and documents are not loaded here.
    /// </summary>
    public async Task<SamplePointGroup?> GetByNameAsync(string name)
    {
        SamplePointGroup? samplePointGroup = await _samplePointGroupRepository.GetByNameAsync(name)
            .ConfigureAwait(false);
        if (samplePointGroup != null)
        {
            DatabaseUser? user = await _usersRepository.GetByIdAsync(samplePointGroup.UpdateUserId)
                .ConfigureAwait(false);
            samplePointGroup.UpdateUsername = user?.Name ?? string.Empty;
        }

        return samplePointGroup;
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointGroupId)
    {
        return _samplePointGroupRepository.GetAssociationsAsync(samplePointGroupId);
    }

    public Task<IEnumerable<TreeNodeItem>> GetDeletedAsync()
    {
        return _samplePointGroupRepository.GetDeletedAsync();
    }

    /// <summary>
    /// Reads the current member ids with the same 0 argument used by the read methods. The service
    /// receives an identity key selector, the current ids and the desired SamplePointIds. Its add
    /// and remove callbacks pass each id, with the group id, updateSelections and the user, to the
    /// link repository. The update callback does nothing, so no write is made for it.
    /// </summary>
    private async Task UpdateSamplePointsAsync(SamplePointGroup samplePointGroup, bool updateSelections,
        UserPrincipalities userPrincipalities)
    {
        var samplePoints = await _samplePointGroupSamplePointRepository
            .GetForAsync(samplePointGroup.Id, 0)
            .ConfigureAwait(false);
        await _associatedObjectUpdateService.UpdateAsync(samplePoint => samplePoint,
                samplePoints.Select(x => x.Id),
                samplePointGroup.SamplePointIds,
                item => _samplePointGroupSamplePointRepository.AddSamplePointAsync(item, samplePointGroup.Id, updateSelections, userPrincipalities),
                (_, _) => Task.CompletedTask,
                item => _samplePointGroupSamplePointRepository.RemoveSamplePointAsync(item, samplePointGroup.Id, updateSelections, userPrincipalities))
            .ConfigureAwait(false);
    }

    /// <summary>
    /// The log entry is written only after the repository restore completes; if the restore throws,
    /// nothing is logged.
    /// </summary>
    public async Task RestoreAsync(int samplePointGroupId, UserPrincipalities userPrincipalities)
    {
        await _samplePointGroupRepository.RestoreAsync(samplePointGroupId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.SamplePointGroup, samplePointGroupId, LogEntryType.Restored, userPrincipalities)
            .ConfigureAwait(false);
    }

    /// <summary>
    /// As with restore, the log entry follows the repository delete and is skipped if the delete
    /// throws.
    /// </summary>
    public async Task DeleteAsync(int samplePointGroupId, UserPrincipalities userPrincipalities)
    {
        await _samplePointGroupRepository.DeleteAsync(samplePointGroupId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.SamplePointGroup, samplePointGroupId, LogEntryType.Deleted, userPrincipalities)
            .ConfigureAwait(false);
    }
}
