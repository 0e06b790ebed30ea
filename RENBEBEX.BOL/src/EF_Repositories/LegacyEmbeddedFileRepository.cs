/*
 * Stores file contents once per MD5 hash. SaveEmbeddedFile hashes the bytes through the hash
 * manager, then asks CheckIfMD5Exists for a row with the same hash. It inserts a new row only when
 * none exists and returns that row's id in either case.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LegacyEmbeddedFileRepository : baseMP5DBRepository, ILegacyEmbeddedFileRepository
    {
        private readonly IHashManager _hashManager;

        public LegacyEmbeddedFileRepository(ISettings settings, IHashManager hashManager) : base(settings)
        {
            _hashManager = hashManager;
        }



        /// <summary>
        /// Returns the id of the first embedded file row whose hash matches, or -1 when none does;
        /// SaveEmbeddedFile relies on this -1 sentinel.
        /// </summary>
        public int CheckIfMD5Exists(string sMD5)
        {

            tblEmbeddedFile recordFound = m_MP5DB.tblEmbeddedFiles.FirstOrDefault(x => x.sMD5 == sMD5);

            if (recordFound != null)
            {

                return recordFound.lEmbeddedFileID;

            }
            else
            {

                return -1;
            }

        }

        
        public int SaveEmbeddedFile(DateTime? dtUpdate, int? lAutoImportID, int? lUpdateUserID, byte[] oFile, string sFileName)
        {
            using (var md5 = MD5.Create())
            {
                // oFile is passed by ref, so the hash manager may replace the array, and whatever
                // it holds afterwards is what gets stored on a new row.
                string sFileHash = _hashManager.GenerateHash(md5, ref oFile);
                int embeddedFileID = CheckIfMD5Exists(sFileHash);

                // When a match exists, its id is returned, and the file name, date, user and
                // import id passed in are not written anywhere.
                if (embeddedFileID == -1)
                {
                    // MD5 doesn't exist, add new EmbeddedFile
                    tblEmbeddedFile embeddedFile = new tblEmbeddedFile();
                    embeddedFile.dtUpdate = dtUpdate;
                    embeddedFile.lAutoImportID = lAutoImportID;
                    embeddedFile.lUpdateUserID = lUpdateUserID;
                    embeddedFile.oFile = oFile;
                    embeddedFile.sMD5 = sFileHash;
                    embeddedFile.sFileName = sFileName;

                    m_MP5DB.tblEmbeddedFiles.Add(embeddedFile);
                    m_MP5DB.SaveChanges();
                    // Read after SaveChanges, which is when Entity Framework fills in a
                    // database-generated key.
                    return embeddedFile.lEmbeddedFileID;
                }
                else
                {
                    // Return the found EmbeddedFileID;
                    return embeddedFileID;
                }
            }
        }

    
    }
}
