using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Documents
{
    /// <summary>
    /// Documents can be linked to several objects at once. UpdateAssociatedDocumentsAsync replaces
    /// the existing links, while AddAssociatedDocumentsAsync keeps them and adds more.
    /// </summary>
    public interface IDocumentManager
    {
        /// <summary>Allow the user to upload one document to the system and
        /// associate the document with one or more objects.</summary>
        Task<Document> AddAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        /// <summary>Allow the user to update an existing document from the system and
        /// associate the document with one or more objects.</summary>
        Task<Document> UpdateAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities);

        /// <summary>Returns a list of all active documents, containing the provided string.</summary>
        Task<IEnumerable<Document>> GetByNameAsync(string searchString);
        
        /// <summary>Returns a list of all documents, masked by taskType</summary>
        Task<List<Document>> GetByIdAndTypeAsync(long objectId, ObjectType objectType);

        /// <summary>Get a document binary file(including all file details) of a document from the system based on the document's ID.</summary>
        Task<EmbeddedFile> GetDocumentEmbeddedFileAsync(int documentId);

        /// <summary>Runs the basic get for documents without binary data</summary>
        Task<Document> GetAsync(int documentId);

        /// <summary>Changes a document's association and deletes all other association rows</summary>
        Task UpdateAssociatedDocumentsAsync(IEnumerable<int> documentIds, long objectId, ObjectType objectType);

        /// <summary>Add an additional association to an existing document</summary>
        Task AddAssociatedDocumentsAsync(IEnumerable<int> documentIds, long objectId, ObjectType objectType);

        /// <summary>Returns a dictionary of primary keys and names for all objects with which a document has an association.</summary>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId);

        /// <summary>This method provides a list of an active documents ordered by document name.</summary>
        Task<IEnumerable<Document>> GetActiveAsync();

        /// <summary>Provides a list of documents that have previously been marked as deleted.</summary>
        Task<IEnumerable<Document>> GetDeletedAsync();

        /// <summary>This method marks a document as deleted.</summary>
        Task DeleteDocumentAsync(int documentId, UserPrincipalities userPrincipalities);

        /// <summary>Restore a previously deleted document.</summary>
        Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities);

        /// <summary>Remove a document association with a specific objectId and objectType</summary>
        Task RemoveAssociationFromObjectAsync(int documentId, long objectId, ObjectType objectType);

        /// <summary>Check if the given file type is allowable within the documents and images infrastructure</summary>
        /// <param name="filename">The filename</param>
        /// <returns>flag indicating if the file extension is allowable</returns>
        Task<bool> IsUploadFileExtensionAllowedAsync(string filename);
    }
}
