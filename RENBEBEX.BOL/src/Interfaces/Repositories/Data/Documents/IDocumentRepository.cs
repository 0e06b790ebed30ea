/*
 * Declares storage for documents attached to other objects. Each object is identified by a long id
 * together with its ObjectType. Documents are either embedded files or links, each with its own
 * add and update that return an int and take the acting user's principalities. Other members look
 * documents up by object, id, ids or name, manage associations to objects, and delete, restore and
 * list active or deleted documents.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Documents
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using RENBEBEX.BOL.Domain.Documents;
    using RENBEBEX.BOL.Domain.Enums.Objects;
    using RENBEBEX.BOL.Domain.Infrastructure;
    using RENBEBEX.BOL.Domain.Obligations;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.DAL.Entities.Documents;

    public interface IDocumentRepository
    {
        /// <summary>
        /// The object id is a long and only identifies an object together with its type.
        /// </summary>
        Task<List<Document>> GetByIdAndTypeAsync(long objectId, ObjectType objectType);

        /// <summary>
        /// Takes a list of obligation ids at once and returns ObligationFileLink entries rather
        /// than Document objects.
        /// </summary>
        Task<List<ObligationFileLink>> GetAllObligationDocumentsAsync(List<int> obligationIds);

        Task<IEnumerable<Document>> GetByNameAsync(string searchString);

        /// <summary>
        /// Takes int link ids and returns an ICollection of documents.
        /// </summary>
        Task<ICollection<Document>> GetByIdsAsync(IEnumerable<int> linkIds);

        /// <summary>
        /// Links one existing document to one object; RemoveAssociationFromObjectAsync removes one
        /// such link, and RemoveAllAsync removes every link for the object.
        /// </summary>
        Task AssociateAsync(int documentId, long objectId, ObjectType objectTypeId);

        Task RemoveAllAsync(long objectId, ObjectType objectTypeId);

        /// <summary>
        /// The embedded-file form takes both a Document and an UploadDocument, while the link forms
        /// take only the UploadDocument.
        /// </summary>
        Task<int> AddEmbeddedFileDocumentAsync(Document document, UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        Task<int> UpdateEmbeddedDocumentAsync(Document document, UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        Task<Document> GetAsync(int documentId);

        Task<int> AddLinkDocumentAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        Task<int> UpdateLinkDocumentAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId);

        Task<IEnumerable<Document>> GetDeletedAsync();

        Task<IEnumerable<Document>> GetActiveAsync();

        Task DeleteAsync(int documentId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities);

        Task RemoveAssociationFromObjectAsync(int documentId, long objectId, ObjectType objectType);
    }
}
