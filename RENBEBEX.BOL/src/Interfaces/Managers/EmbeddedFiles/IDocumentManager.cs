/*
 * Declares async document operations: saving an UploadDocument for a user id, searching by string,
 * listing by a nullable object id and ObjectType, and fetching a document's EmbeddedFile.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.EmbeddedFiles;

namespace RENBEBEX.BOL.Interfaces.Managers.EmbeddedFiles;

public interface IDocumentManager
{
    Task<Document> SaveDocumentAsync(UploadDocument uploadDocument, int userId);

    Task<IEnumerable<Document>> GetAllDocumentsAsync(string searchString);

    Task<List<Document>> GetByIdAndTypeAsync(int? objectId, ObjectType objectType);

    Task<EmbeddedFile> GetDocumentEmbeddedFileAsync(int documentId);
}
