/*
 * Maps the document and embedded-file stored procedures onto DataDBContext: listing and loading
 * documents, their audit history and associations, finding images by object, object type or date,
 * saving document metadata and file contents, and removing links to objects. Reads use FromSqlRaw
 * on a DbSet and are materialised with ToList; writes use Database.ExecuteSqlRaw. SaveDocument
 * accepts an embedded file ID, such as one returned by usp_EmbeddedFile_Save or found by MD5
 * through CheckForExistingEmbeddedFile. Both save methods hand their ID back through an
 * InputOutput parameter that is read after the call.
 */
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Results.Documents;
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Enums;
using System.Data;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// These are query roots for procedure result shapes; the methods below fill them with
        /// FromSqlRaw rather than querying them as tables.
        /// </summary>
        public DbSet<usp_Document_ListHyperlinks_Result> DocumentHyperlinks { get; set; }
        public DbSet<DocumentListResult> DocumentListResults { get; set; }
        public DbSet<DocumentLoadResult> Document { get; set; }
        public DbSet<usp_Document_ListForObjectExtended_Result> DocumentsForObjectExtended { get; set; }
        public DbSet<usp_EmbeddedFile_Load_Result> EmbeddedFile { get; set; }
        public DbSet<DAL.Entities.Documents.tblDocument> tblDocument { get; set; }
        public DbSet<DAL.Entities.Documents.tblEmbeddedFile> tblEmbeddedFiles { get; set; }
        /// <summary>
        /// GetObjectTypesWithImagesResult is exposed under a property named for documents;
        /// GetObjectTypesWithImages reads it.
        /// </summary>
        public DbSet<GetObjectTypesWithImagesResult> GetObjectTypesWithDocumentsResults { get; set; }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryDocument(int documentId)
        {
            // A named SqlParameter lets the SQL text refer to @plDocumentId by name rather than by
            // position.
            var documentIdParam = CreateSqlParameter("plDocumentId", documentId, SqlDbType.Int);

            return AuditHistory.FromSqlRaw("dbo.usp_Document_ListHistoryAudit @plDocumentId",
                documentIdParam).ToList();
        }

        public IEnumerable<usp_Document_ListHyperlinks_Result> GetDocumentsByTypeAndName(int? plLinkTypeID, string searchString)
        {
            var plLinkTypeIDParam = CreateSqlParameter("plLinkTypeID", plLinkTypeID, SqlDbType.Int);
            // A null search string is replaced with an empty string before it is sent as psSearch.
            var searchStringParam = CreateSqlParameter("psSearch", searchString ?? string.Empty, SqlDbType.NVarChar);

            return DocumentHyperlinks.FromSqlRaw("dbo.usp_Document_ListHyperlinks @plLinkTypeID, @psSearch",
                plLinkTypeIDParam, searchStringParam).ToList();
        }

        public IEnumerable<DocumentListResult> GetDocumentList(int status)
        {
            // The status integer is bound by position as @p0.
            return DocumentListResults.FromSqlRaw("dbo.usp_Document_ListForDocumentManager @p0", status).ToList();
        }

        public DocumentLoadResult GetDocumentDetails(int documentId)
        {
            var documentIdParam = CreateSqlParameter("plDocumentId", documentId, SqlDbType.Int);

            // Returns null when the procedure yields no row, and keeps only the first row when it
            // yields several. ToList runs before FirstOrDefault, so EF Core does not try to
            // compose further SQL around the procedure call.
            return Document.FromSqlRaw("dbo.usp_Document_Load @plDocumentId", documentIdParam).ToList()
                .FirstOrDefault();
        }

        public IEnumerable<ListAssociationsResult> GetDocumentAssociations(int documentId)
        {
            return ListAssociations.FromSqlRaw("dbo.usp_Document_ListAssociations @p0", documentId).ToList();
        }

        public void UpdateDocumentStatus(int documentId, UpdateUserId userId, int statusId)
        {
            // statusId is the third positional argument of the delete procedure, after the
            // document ID and the user ID as an int.
            Database.ExecuteSqlRaw("dbo.usp_Document_Delete @p0, @p1, @p2", documentId, (int)userId, statusId);
        }

        public IEnumerable<usp_EmbeddedFile_Load_Result> usp_EmbeddedFile_Load(int? plEmbeddedFileID)
        {
            var plEmbeddedFileIDParam = CreateSqlParameter("plEmbeddedFileID", plEmbeddedFileID, SqlDbType.Int);

            // plEmbeddedFileID may be null, and the result is returned as a list even though a
            // single ID is given.
            return EmbeddedFile.FromSqlRaw("dbo.usp_EmbeddedFile_Load @plEmbeddedFileID", plEmbeddedFileIDParam).ToList();
        }

        public IEnumerable<usp_Document_ListForObjectExtended_Result> GetDocumentsForObject(long objectID, int objectTypeId)
        {
            // The object is identified by both its ID and its type ID, bound in that order as @p0
            // and @p1.
            return DocumentsForObjectExtended.FromSqlRaw("dbo.usp_Document_ListForObjectExtended @p0, @p1", objectID, objectTypeId).ToList();
        }

        public IEnumerable<usp_Document_ListForObjectExtended_Result> GetImagesForObject(long objectID, int objectTypeId)
        {
            // This reuses the extended document result shape, so the images procedure has to
            // return the same columns as usp_Document_ListForObjectExtended.
            return DocumentsForObjectExtended.FromSqlRaw("dbo.usp_Document_ListImagesForObject @p0, @p1", objectID, objectTypeId).ToList();
        }

        public IEnumerable<usp_Document_ListForObjectExtended_Result> GetImagesByTypeAndDate(int objectTypeId, DateTime objectDate)
        {
            return DocumentsForObjectExtended.FromSqlRaw("dbo.usp_Document_ListImagesForObjectTypeAndDate @p0, @p1", objectTypeId, objectDate).ToList();
        }

        public IEnumerable<usp_Document_ListForObjectExtended_Result> GetUnlinkedImages()
        {
            // The procedure takes no parameters, so FromSqlRaw is given only its name.
            return DocumentsForObjectExtended.FromSqlRaw("dbo.usp_Document_ListUnlinkedImages").ToList();
        }

        public IEnumerable<GetObjectTypesWithImagesResult> GetObjectTypesWithImages()
        {
            return GetObjectTypesWithDocumentsResults.FromSqlRaw("dbo.usp_Document_ListObjectTypesWithImages").ToList();
        }

        public IEnumerable<EntityNamePairResult> GetObjectsWithImages(int objectTypeId, DateTime? date, string term, int? count)
        {
            // date, term and count are nullable and bound by position, so their order must match
            // @p0 to @p3.
            return EntityNamePairs.FromSqlRaw("dbo.usp_Document_ListObjectsWithImagesByObjectType @p0, @p1, @p2, @p3",
                    objectTypeId, date, term, count).ToList();
         }

        public int SaveDocument(int documentId, string psDescription, string psFilename, string psFileDisplay, double? pdX_BR, 
            double? pdY_BR, double? pdZ, double? pdX_TL, double? pdY_TL, string psAuthor, DateTime? pdtDate, UpdateUserId plUpdateUserID,
            int? plEmbeddedFileID, bool isEmbeddedFile)
        {
            // Saves a document's metadata and returns its ID; documentId goes in, and whatever ID
            // the procedure writes back comes out.
            var psFilenameParam = CreateSqlParameter("psFilename", psFilename, SqlDbType.NVarChar);
            var psFileDisplayParam = CreateSqlParameter("psFileDisplay", psFileDisplay, SqlDbType.NVarChar);
            var pdX_BRParam = CreateSqlParameter("pdX_BR", pdX_BR, SqlDbType.Float);
            var pdY_BRParam = CreateSqlParameter("pdY_BR", pdY_BR, SqlDbType.Float);
            var pdZParam = CreateSqlParameter("pdZ", pdZ, SqlDbType.Float);
            var pdX_TLParam = CreateSqlParameter("pdX_TL", pdX_TL, SqlDbType.Float);
            var pdY_TLParam = CreateSqlParameter("pdY_TL", pdY_TL, SqlDbType.Float);
            var psAuthorParam = CreateSqlParameter("psAuthor", psAuthor, SqlDbType.NVarChar);
            var pdtDateParam = CreateSqlParameter("pdtDate", pdtDate, SqlDbType.DateTime);
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            var plEmbeddedFileIDParam = CreateSqlParameter("plEmbeddedFileID", plEmbeddedFileID, SqlDbType.Int);
            var pbIsEmbeddedFileParam = CreateSqlParameter("pbIsEmbeddedFile", isEmbeddedFile, SqlDbType.Bit);
            var psDescriptionParam = CreateSqlParameter("psDescription", psDescription, SqlDbType.NVarChar);
            var plDocumentIdParam = CreateSqlParameter("plDocumentId", documentId, SqlDbType.Int);
            // InputOutput lets the procedure both read the given documentId and overwrite it. The
            // out marker in the SQL text is also needed for the new value to come back.
            plDocumentIdParam.Direction = ParameterDirection.InputOutput;

            Database.ExecuteSqlRaw("dbo.usp_Document_Save @plDocumentId out, @psDescription, @psFilename, @psFileDisplay, " +
                "@pdX_BR, @pdY_BR, @pdZ, @pdX_TL, @pdY_TL, @psAuthor, @pdtDate, @plUpdateUserID, @plEmbeddedFileID, @pbIsEmbeddedFile",
                plDocumentIdParam, psDescriptionParam, psFilenameParam, psFileDisplayParam, pdX_BRParam, pdY_BRParam, pdZParam,
                pdX_TLParam, pdY_TLParam, psAuthorParam, pdtDateParam, plUpdateUserIDParam, plEmbeddedFileIDParam, pbIsEmbeddedFileParam);

            // The value is read only after ExecuteSqlRaw returns. The cast expects the procedure
            // to leave an integer here and throws if it leaves DBNull.
            return (int)plDocumentIdParam.Value;
        }

        public int? CheckForExistingEmbeddedFile(string md5Hash)
        {
            var psMD5Param = CreateSqlParameter("psMD5", md5Hash, SqlDbType.NVarChar);

            // The null-conditional returns null when no row comes back, so null means no stored
            // file matches this hash.
            return CheckForExistingEmbeddedFileResult.FromSqlRaw("dbo.usp_EmbeddedFile_CheckMD5 @psMD5",
                    psMD5Param).ToList().FirstOrDefault()?.lEmbeddedFileID;
        }

        public int usp_EmbeddedFile_Save(UpdateUserId plUpdateUserID, byte[] poFile, string psMD5, string psFileName, int? plAutoImportID)
        {
            // The ID starts at 0 and is InputOutput, so the procedure can replace it with the ID
            // of the embedded file it saved.
            var plEmbeddedFileIDParameter = CreateSqlParameter("plEmbeddedFileID", 0, SqlDbType.Int);
            plEmbeddedFileIDParameter.Direction = ParameterDirection.InputOutput;

            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            // The file bytes are sent whole as a single SqlDbType.Image parameter.
            var poFileParam = CreateSqlParameter("poFile", poFile, SqlDbType.Image);
            var psMD5Param = CreateSqlParameter("psMD5", psMD5, SqlDbType.NVarChar);
            var psFileNameParam = CreateSqlParameter("psFileName", psFileName, SqlDbType.NVarChar);
            var plAutoImportIDParam = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);

            //Returns the ID of embedded file, not the document
            Database.ExecuteSqlRaw("dbo.usp_EmbeddedFile_Save @plEmbeddedFileID out, @plUpdateUserID, @poFile, " +
                "@psMD5, @psFileName, @plAutoImportID", plEmbeddedFileIDParameter, plUpdateUserIDParam, poFileParam, psMD5Param, 
                psFileNameParam, plAutoImportIDParam);

            // The cast expects the procedure to have written an integer back.
            return (int)plEmbeddedFileIDParameter.Value;
        }

        public void RemoveDocumentAssociationFromObject(int documentId, long objectId, int objectTypeId)
        {
            // Removes the link between one document and one object. objectId is a long while
            // documentId is an int, matching the other object-based calls here.
            Database.ExecuteSqlRaw("dbo.usp_Links_RemoveLinkFromObject @p0, @p1, @p2", documentId, objectId, objectTypeId);
        }
    }
}
