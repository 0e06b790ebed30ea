/*
 * Reads and updates lab references, combining the lab reference repository with the document
 * manager for attached documents and the object log for change entries. Reads attach the
 * reference's documents; updates save the reference, re-associate its documents and then log the
 * change.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Managers.LabRefs;
using RENBEBEX.BOL.Interfaces.Repositories.Data.LabRefs;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;

namespace RENBEBEX.BOL.Managers.LabRefs;

public class LabRefManager : ILabRefManager
{
    private readonly ILabRefRepository _labRefRepository;
    private readonly IDocumentManager _documentManager;
    private readonly IObjectLogRepository _objectLogRepository;

    public LabRefManager(ILabRefRepository labRefRepository,
        IDocumentManager documentManager,
        IObjectLogRepository objectLogRepository)
    {
        _labRefRepository = labRefRepository;
        _documentManager = documentManager;
        _objectLogRepository = objectLogRepository;
    }

    public async Task<LabReference?> GetAsync(int labRefId)
    {
        // When the repository finds nothing, null is returned without querying documents;
        // otherwise documents stored against this id under the lab reference object type are added
        // to those already on the object.
        LabReference? labRef = await _labRefRepository.GetAsync(labRefId).ConfigureAwait(false);

        if (labRef != null)
        {
            labRef.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(labRefId, ObjectType.LabReference).ConfigureAwait(false));
        }

        return labRef;
    }

    public Task<LabReference> GetByReferenceAsync(string labRef)
    {
        return _labRefRepository.GetByReferenceAsync(labRef);
    }

    public Task<int> CheckAndCreateAsync(string labRef, UserPrincipalities userPrincipalities)
    {
        return _labRefRepository.CheckAndCreateAsync(labRef, userPrincipalities);
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialReferenceAsync(string searchString, int maxResults)
    {
        return _labRefRepository.GetByPartialReferenceAsync(searchString, maxResults);
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int labRefId)
    {
        return _labRefRepository.GetAssociationsAsync(labRefId);
    }

    public async Task<int> UpdateAsync(LabReference labRef, UserPrincipalities userPrincipalities)
    {
        await _labRefRepository.UpdateAsync(labRef, userPrincipalities).ConfigureAwait(false);

        // The ids come only from the documents on the passed object, so what the caller leaves in
        // Documents decides which ids are sent; the Select is lazy and is enumerated by the
        // document manager.
        var docIds = labRef.Documents.Select(document => document.Id);
        await _documentManager.UpdateAssociatedDocumentsAsync(docIds, labRef.Id, ObjectType.LabReference).ConfigureAwait(false);

        // The Changed log entry is written only after the reference and its documents have been
        // updated, and the returned id is the one already on the passed object.
        await _objectLogRepository
            .AddAsync(ObjectType.LabReference, labRef.Id, LogEntryType.Changed, userPrincipalities)
            .ConfigureAwait(false);

        return labRef.Id;
    }
}
