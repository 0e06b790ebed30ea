/*
 * Reads and writes document rows in tblDocument that link a file name to an embedded file id,
 * using the m_MP5DB context supplied by the base repository. A lookup returns the row's id by
 * exact file name. Adding and replacing each commit with SaveChanges straight away.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class HyperLinkRepository : baseMP5DBRepository, IHyperLinkRepository
    {
        public HyperLinkRepository()
            : base()
        {
        }

        public HyperLinkRepository(DataDBContext pMP5DB)
            : base(pMP5DB)
        {
        }

        public HyperLinkRepository(int iDatabaseID) : base(iDatabaseID)
        {
        }

        public HyperLinkRepository(ISettings settings) : base(settings)
        {
        }

        /// <summary>
        /// Returns the lDocumentId of the first row whose sFileName equals filename, or null if
        /// none matches. There is no ordering, so if several rows share a name, which one is
        /// returned is up to the database.
        /// </summary>
        public int? GetHyperLink(string filename)
        {
           var vFileHyperLink = m_MP5DB.tblDocument.FirstOrDefault(x => x.sFileName == filename);
            int? result = null;
            if (vFileHyperLink != null)
            {
                result = vFileHyperLink.lDocumentId;
            }

            return result;
        }

        public void AddHyperLink(string filename, int embeddedFileID)
        {
            // The file name is written to the name, description and display fields, with update
            // user 0 and local server time.
            var insertData = new tblDocument
            {
                sFileName = filename,
                sDescription = filename,
                sFileDisplay = filename,
                lEmbeddedFileID = embeddedFileID,
                lUpdateUserID = 0,
                dtUpdate = DateTime.Now
            };

            m_MP5DB.tblDocument.Add(insertData);
            m_MP5DB.SaveChanges();
        }

        public void ReplaceEmbeddedFileForHyperLink(int pictureID, int embeddedFileID, string filename)
        {
           // pictureID is matched against lDocumentId, which is the same id that GetHyperLink
           // returns.
           var toNewEmbeddedFile = m_MP5DB.tblDocument.Where(x => x.lDocumentId == pictureID).FirstOrDefault();

            if (toNewEmbeddedFile == null)
            {
                // Throws before any field changes, so a missing id leaves the context unmodified.
                throw new Exception("Picture matching PictureID was not found");
            }

            toNewEmbeddedFile.lEmbeddedFileID = embeddedFileID;
            toNewEmbeddedFile.sFileName = filename;
            toNewEmbeddedFile.sDescription = filename;
            toNewEmbeddedFile.sFileDisplay = filename;
            toNewEmbeddedFile.dtUpdate = DateTime.Now;

            m_MP5DB.SaveChanges();
        }
    }
}
