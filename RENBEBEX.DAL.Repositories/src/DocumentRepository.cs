using AutoMapper;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.SprocResults.Documents;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    /// <summary>
    /// Document access goes mostly through stored procedures, with synchronous calls wrapped to
    /// return tasks.
    /// </summary>
    public class DocumentRepository : BaseRepository, IDocumentRepository
    {
        private readonly IMapper _mapper;

        public DocumentRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// A null type means the search is by name only.
        /// </summary>
        public Task<IEnumerable<Document>> GetByNameAsync(string searchString)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDocumentsByTypeAndName(null, searchString);
                return _mapper.Map<IEnumerable<usp_Document_ListHyperlinks_Result>, IEnumerable<Document>>(result);
            });
        }

        public Task<IEnumerable<Document>> GetActiveAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Status 0 lists active documents and status 1 lists deleted ones, matching the
                // flags written by delete and restore.
                var result = Context.GetDocumentList(0);
                return _mapper.Map<IEnumerable<Document>>(result);
            });
        }

        public Task<IEnumerable<Document>> GetDeletedAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDocumentList(1);
                return _mapper.Map<IEnumerable<Document>>(result);
            });
        }

        public Task<Document> GetAsync(int documentId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDocumentDetails(documentId);

                return _mapper.Map<Document>(result);
            });
        }

        public async Task<ICollection<Document>> GetByIdsAsync(IEnumerable<int> linkIds)
        {
            var documents = new List<Document>();
            // Runs one query per id, in input order; an id with no row adds whatever the mapper
            // produces for null, so the result has as many entries as the input.
            foreach (var id in linkIds)
            {
                var result = await Context.tblDocument
                    .Where(x => x.lDocumentId == id)
                    .FirstOrDefaultAsync().ConfigureAwait(false);
                var doc = _mapper.Map<Document>(result);
                documents.Add(doc);
            }

            return documents;
        }

        public Task<List<Document>> GetByIdAndTypeAsync(int? objectId, ObjectType objectType)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDocumentsForObject(objectId, (byte)objectType).ToList();
                return _mapper.Map<List<usp_Document_ListForObjectExtended_Result>, List<Document>>(result);
            });
        }

        public async Task<List<ObligationFileLink>> GetAllObligationDocumentsAsync(List<int> obligationIds)
        {
            // A document linked to several obligations appears once per link.
            var docs = await Context.tblDocument.Join(Context.tblObligation_Document,
                        doc => doc.lDocumentId,
                        link => link.lDocumentId,
                        (doc, link) => new ObligationFileLink()
                        {
                            Description = doc.sDescription,
                            EmbeddedFileId = doc.lEmbeddedFileID,
                            Id = doc.lDocumentId,
                            ObligationId = link.lObligationId,
                            FileName = doc.sFileName
                        }
                ).Where(x => obligationIds.Contains(x.ObligationId))

                .ToListAsync().ConfigureAwait(false);

            return docs;
        }

        public Task DeleteAsync(int documentId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                //if user is not desktop (eg: full/partial web users), use default desktop user for updating database (standard renbebex system user).
                //Getting Desktop user id instead of user id from XYZId claim, so that updates to documents can be reflected on desktop
                int updateUserId = userPrincipalities.GetDesktopUserId();

                // Delete is a soft delete, setting status 1; RestoreAsync sets it back to 0.
                Context.UpdateDocumentStatus(documentId, updateUserId, 1);
            });
        }

        public Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                //if user is not desktop (eg: full/partial web users), use default desktop user for updating database (standard renbebex system user).
                //Getting Desktop user id instead of user id from XYZId claim, so that updates to documents can be reflected on desktop
                int updateUserId = userPrincipalities.GetDesktopUserId();

                Context.UpdateDocumentStatus(documentId, updateUserId, 0);
            });
        }

        public Task RemoveAllAsync(int objectId, ObjectType objectTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                // Removes every link on the object, not the documents themselves.
                Context.usp_Links_RemoveLinksFromObject(objectId, (byte)objectTypeId);
            });
        }


        public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetDocumentAssociations(documentId);
                return _mapper.Map<IEnumerable<AssociatedObject>>(result);
            });
        }

        public Task RemoveAssociationFromObjectAsync(int documentId, int objectId, ObjectType objectType)
        {
            return AsyncHelper.Async(() =>
            {
                //objectType param is deprecated on database side - suitable object type is ensured by links system based on com port
                Context.RemoveDocumentAssociationFromObject(documentId, objectId, (byte)objectType);
            });
        }

        public Task AssociateAsync(int documentId, int objectId, ObjectType objectTypeId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.usp_Links_AddLinkForObject(documentId, objectId, (byte)objectTypeId);
            });
        }

        public Task<int> AddEmbeddedFileDocumentAsync(Document document, UploadDocument uploadDocument)
        {
            return AsyncHelper.Async(() =>
            {
                // Identical content is stored once: a file whose MD5 matches an existing embedded
                // file reuses that record.
                int? result = 0;

                result = Context.CheckForExistingEmbeddedFile(document.File.MD5);
                if (!result.HasValue) //no match found, save a new embedded file record
                {
                    result = Context.usp_EmbeddedFile_Save(document.File.UpdateUserId, document.File.File, document.File.MD5, document.File.FileName, 0);
                }


                // Id 0 creates a new document; the description fills both description fields, and
                // the bottom-right and Z values are left null for a new record.
                return Context.SaveDocument(0, uploadDocument.Description, document.File.FileName, uploadDocument.Description, null, null, null,
                    uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                    uploadDocument.Date, document.File.UpdateUserId, result, true);
            });
        }

        public Task<int> AddLinkDocumentAsync(UploadDocument uploadDocument, int updateUserId)
        {
            return AsyncHelper.Async(() =>
            {
                // Link documents store no embedded file, so the id is 0 and the embedded flag is
                // false.
                return Context.SaveDocument(0, uploadDocument.Description, uploadDocument.FileName, uploadDocument.Description, null, null, null,
                    uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                    uploadDocument.Date, updateUserId, 0, false);
            });
        }

        public Task<int> UpdateEmbeddedDocumentAsync(Document document, UploadDocument uploadDocument, int updateUserId)
        {
            return AsyncHelper.Async(() =>
            {
                int? embeddedFileId = null;
                string fileName;
                // With no new file, the existing embedded file id and file name are carried over
                // unchanged.
                if (document.File == null) //description only change, so no file to save, carry over the previous embedded file that already exists.
                {
                    var existingDocument = Context.GetDocumentDetails(uploadDocument.Id);
                    embeddedFileId = existingDocument.lEmbeddedFileID;
                    fileName = existingDocument.sFileName;
                }
                else //get a fresh embedded file id to save the new file byte array
                {
                    embeddedFileId = Context.CheckForExistingEmbeddedFile(document.File.MD5);
                    if (!embeddedFileId.HasValue) //no match found, save a new embedded file record
                    {
                        embeddedFileId = Context.usp_EmbeddedFile_Save(document.File.UpdateUserId, document.File.File, document.File.MD5, document.File.FileName, 0);
                    }
                    fileName = document.File.FileName;
                }

                //need to get document details as we need to return a value that isn't be passed in (dX_BR, dY_BR, and dZ). We cant set to null oe it wont save.
                var details = Context.GetDocumentDetails(uploadDocument.Id);

                //returns updated document id's 
                return Context.SaveDocument(uploadDocument.Id, uploadDocument.Description, fileName, uploadDocument.Description, details.dX_BR, details.dY_BR, details.dZ,
                    uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                    uploadDocument.Date, updateUserId, embeddedFileId, true);
            });
        }

        public Task<int> UpdateLinkDocumentAsync(UploadDocument uploadDocument, int updateUserId)
        {
            return AsyncHelper.Async(() =>
            {
                //need to get document details as we need to return a value that isn't be passed in (dX_BR, dY_BR, and dZ). We cant set to null oe it wont save.
                var details = Context.GetDocumentDetails(uploadDocument.Id);

                // Updating a link document sets the embedded file id to 0 and the flag to false,
                // even if the document had an embedded file before.
                return Context.SaveDocument(uploadDocument.Id, uploadDocument.Description, uploadDocument.FileName, uploadDocument.Description, details.dX_BR, details.dY_BR, details.dZ,
                    uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                    uploadDocument.Date, updateUserId, 0, false);
            });
        }
    }
}
