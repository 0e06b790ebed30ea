/*
 * Contract for documents, which come in embedded-file and link forms: reading them by owning
 * object, name, ids or state, adding and updating each form, managing their associations with
 * objects, and deleting and restoring, with deleted and active documents listed separately.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDocumentRepository
    {
        #region  Read Documents by Object Info

        /// <summary>
        /// objectId is nullable, so the object type can be queried without naming a specific
        /// object.
        /// </summary>
        Task<List<Document>> GetByIdAndTypeAsync(int? objectId, ObjectType objectType);

        Task<List<ObligationFileLink>> GetAllObligationDocumentsAsync(List<int> obligationIds);

        #endregion  Read Documents by Object Info

        Task<IEnumerable<Document>> GetByNameAsync(string searchString);

        /// <summary>
        /// Retrieve documents by the specified ids
        /// </summary>
        /// <returns>A collection of Document Objects</returns>
        Task<ICollection<Document>> GetByIdsAsync(IEnumerable<int> linkIds);

        Task AssociateAsync(int documentId, int objectId, ObjectType objectTypeId);

        Task RemoveAllAsync(int objectId, ObjectType objectTypeId);

        /// <summary>
        /// Embedded documents take both the Document and the UploadDocument; the update also
        /// records the id of the user making it.
        /// </summary>
        Task<int> AddEmbeddedFileDocumentAsync(Document document, UploadDocument uploadDocument);

        Task<int> UpdateEmbeddedDocumentAsync(Document document, UploadDocument uploadDocument, int updateUserId);

        /// <summary>
        /// Gets the Document specified - document may be Embedded or Link.
        /// </summary>
        /// <param name="documentId">The ID of the Document to get.</param>
        /// <returns>The requested Document, if it exists.</returns>
        Task<Document> GetAsync(int documentId);

        /// <summary>
        /// Link documents are added and updated from the UploadDocument alone plus the updating
        /// user's id.
        /// </summary>
        Task<int> AddLinkDocumentAsync(UploadDocument uploadDocument, int updateUserId);

        Task<int> UpdateLinkDocumentAsync(UploadDocument uploadDocument, int updateUserId);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId);

        Task<IEnumerable<Document>> GetDeletedAsync();

        Task<IEnumerable<Document>> GetActiveAsync();

        Task DeleteAsync(int documentId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Removes one document's link to one object, unlike RemoveAllAsync, which takes only the
        /// object.
        /// </summary>
        Task RemoveAssociationFromObjectAsync(int documentId, int objectId, ObjectType objectType);
    }
}
