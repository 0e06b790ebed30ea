/*
 * Reads and writes documents through the data context's stored-procedure wrappers and its document
 * tables, and maps the results to domain types with the injected AutoMapper instance. Most methods
 * run a synchronous context call inside AsyncHelper.Async, while GetByIdsAsync and
 * GetAllObligationDocumentsAsync use EF Core's async operators instead. Every save goes through
 * SaveDocument, where an id of 0 creates a record and an existing id updates it. Embedded files
 * are looked up by MD5 before upload so that an identical file is stored once, and link documents
 * pass 0 and false in place of an embedded file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Entities.Documents;
using RENBEBEX.DAL.Results.Documents;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Documents;

public class DocumentRepository : BaseRepository, IDocumentRepository
{
    private readonly IMapper _mapper;

    public DocumentRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<Document>> GetByNameAsync(string searchString)
    {
        return AsyncHelper.Async(() =>
        {
            // Passes null as the type argument, so the search string is the only criterion given.
            var results = Context.GetDocumentsByTypeAndName(null, searchString);
            return _mapper.Map<IEnumerable<usp_Document_ListHyperlinks_Result>, IEnumerable<Document>>(results);
        });
    }

    public Task<IEnumerable<Document>> GetActiveAsync()
    {
        return AsyncHelper.Async(() =>
        {
            // 0 selects active documents; GetDeletedAsync passes 1, the same value that
            // DeleteAsync writes as the status.
            var results = Context.GetDocumentList(0);
            return _mapper.Map<IEnumerable<Document>>(results);
        });
    }

    public Task<IEnumerable<Document>> GetDeletedAsync()
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetDocumentList(1);
            return _mapper.Map<IEnumerable<Document>>(results);
        });
    }

    public Task<Document> GetAsync(int documentId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetDocumentDetails(documentId);
            return _mapper.Map<Document>(results);
        });
    }

    public async Task<ICollection<Document>> GetByIdsAsync(IEnumerable<int> linkIds)
    {
        var documents = new List<Document>();
        // Runs one query per id in sequence, so the result keeps input order and has one entry per
        // id, duplicates included; an empty input gives an empty list. An id with no row still
        // adds whatever the mapper makes of a null entity.
        foreach (var id in linkIds)
        {
            var d = await Context.tblDocument.Where(x => x.lDocumentId == id)
                .FirstOrDefaultAsync().ConfigureAwait(false);
            var f = _mapper.Map<Document>(d);
            documents.Add(f);
        }


        return documents;
    }

    public Task<List<Document>> GetByIdAndTypeAsync(long objectId, ObjectType objectType)
    {
        return AsyncHelper.Async(() =>
        {
            // ObjectType values are passed as their integer values here and in the other object
            // methods, so the enum numbers must match the ones the procedures expect.
            var results = Context.GetDocumentsForObject(objectId, (int)objectType).ToList();
            return _mapper.Map<List<usp_Document_ListForObjectExtended_Result>, List<Document>>(results);
        });
    }

    /// <summary>
    ///     Gets the all obligation documents where obligationIds contains obligation id
    /// </summary>
    /// <param name="obligationIds">The obligation ids.</param>
    /// <returns>List&lt;ObligationFileLink&gt;.</returns>
    public async Task<List<ObligationFileLink>> GetAllObligationDocumentsAsync(List<int> obligationIds)
    {
        // Joins each document to its obligation links, so a document linked to two requested
        // obligations appears twice, once per ObligationId. The Contains filter is translated to
        // SQL, and an empty list returns no rows.
        var documents = await Context.tblDocument.Join(
                Context.tblObligation_Document,
                doc => doc.lDocumentId,
                link => link.lDocumentId,
                (doc, link) => new ObligationFileLink
                {
                    Description = doc.sDescription,
                    EmbeddedFileId = doc.lEmbeddedFileID,
                    Id = doc.lDocumentId,
                    ObligationId = link.lObligationId,
                    FileName = doc.sFileName,
                })
            .Where(x => obligationIds.Contains(x.ObligationId)).ToListAsync()
            .ConfigureAwait(false);
        return documents;
    }

    public Task DeleteAsync(int documentId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Status 1 moves the document from GetActiveAsync's list to GetDeletedAsync's;
            // RestoreAsync writes 0 to reverse it.
            Context.UpdateDocumentStatus(documentId, userPrincipalities.GetUpdateDesktopUserId(), 1);
        });
    }

    public Task RestoreAsync(int documentId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.UpdateDocumentStatus(documentId, userPrincipalities.GetUpdateDesktopUserId(), 0);
        });
    }

    public Task RemoveAllAsync(long objectId, ObjectType objectTypeId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_Links_RemoveLinksFromObject(objectId, (int)objectTypeId);
        });
    }

    public Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int documentId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetDocumentAssociations(documentId);
            return _mapper.Map<IEnumerable<AssociatedObject>>(results);
        });
    }

    public Task RemoveAssociationFromObjectAsync(int documentId, long objectId, ObjectType objectType)
    {
        return AsyncHelper.Async(() => { Context.RemoveDocumentAssociationFromObject(documentId, objectId, (int)objectType); });
    }

    public Task AssociateAsync(int documentId, long objectId, ObjectType objectTypeId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.usp_Links_AddLinkForObject(documentId, objectId, (int)objectTypeId);
        });
    }

    public Task<int> AddEmbeddedFileDocumentAsync(Document document, UploadDocument uploadDocument,
        UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            int? embeddedFileId = 0;
            // A null result means no stored file has this MD5, so the bytes are saved and the new
            // id is used. Otherwise the existing embedded file is reused and no second copy is
            // written.
            embeddedFileId = Context.CheckForExistingEmbeddedFile(document.File.MD5);
            if (!embeddedFileId.HasValue)
            {
                embeddedFileId = Context.usp_EmbeddedFile_Save(userPrincipalities.GetUpdateDesktopUserId(),
                    document.File.File,
                    document.File.MD5, document.File.FileName, 0);
            }

            // The three nulls leave dX_BR, dY_BR and dZ unset for a new record, while the update
            // methods copy them from the stored details. Description fills two parameters, and the
            // final true is the value embedded saves pass where link saves pass false.
            var docId = Context.SaveDocument(0, uploadDocument.Description, document.File.FileName,
                uploadDocument.Description, null, null, null, uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                uploadDocument.Date, userPrincipalities.GetUpdateDesktopUserId(), embeddedFileId, true);
            return docId;
        });
    }

    public Task<int> AddLinkDocumentAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // A link document has no stored file, so an embedded file id of 0 and false take its
            // place, and FileName comes straight from the upload.
            var docId = Context.SaveDocument(0, uploadDocument.Description, uploadDocument.FileName,
                uploadDocument.Description, null, null, null, uploadDocument.X, uploadDocument.Y, uploadDocument.Author,
                uploadDocument.Date, userPrincipalities.GetUpdateDesktopUserId(), 0, false);
            return docId;
        });
    }

    public Task<int> UpdateEmbeddedDocumentAsync(Document document, UploadDocument uploadDocument,
        UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            int? embeddedFileId = null;
            string fileName;

            // Without a new file, the stored embedded file id and file name are kept, so editing
            // only metadata leaves the content unchanged.
            if (document.File == null)
            {
                var docDetails = Context.GetDocumentDetails(uploadDocument.Id);
                embeddedFileId = docDetails.lEmbeddedFileID;
                fileName = docDetails.sFileName;
            }
            else
            {
                // A replacement file goes through the same MD5 lookup as in
                // AddEmbeddedFileDocumentAsync.
                embeddedFileId = Context.CheckForExistingEmbeddedFile(document.File.MD5);
                if (!embeddedFileId.HasValue)
                {
                    embeddedFileId = Context.usp_EmbeddedFile_Save(userPrincipalities.GetUpdateDesktopUserId(),
                        document.File.File,
                        document.File.MD5, document.File.FileName, 0);
                }

                fileName = document.File.FileName;
            }

            // The current details supply dX_BR, dY_BR and dZ, so the save keeps their stored
            // values instead of clearing them; X, Y, author and date come from the upload.
            var d = Context.GetDocumentDetails(uploadDocument.Id);
            var docId = Context.SaveDocument(uploadDocument.Id, uploadDocument.Description, fileName,
                uploadDocument.Description, d.dX_BR, d.dY_BR, d.dZ, uploadDocument.X, uploadDocument.Y,
                uploadDocument.Author,
                uploadDocument.Date, userPrincipalities.GetUpdateDesktopUserId(), embeddedFileId, true);
            return docId;
        });
    }

    public Task<int> UpdateLinkDocumentAsync(UploadDocument uploadDocument, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Like the embedded update, this keeps the stored dX_BR, dY_BR and dZ, but writes 0
            // and false in place of an embedded file id.
            var d = Context.GetDocumentDetails(uploadDocument.Id);
            var docId = Context.SaveDocument(uploadDocument.Id, uploadDocument.Description, uploadDocument.FileName,
                uploadDocument.Description, d.dX_BR, d.dY_BR, d.dZ, uploadDocument.X, uploadDocument.Y,
                uploadDocument.Author,
                uploadDocument.Date, userPrincipalities.GetUpdateDesktopUserId(), 0, false);
            return docId;
        });
    }
}
