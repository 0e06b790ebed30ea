/*
 * Stores file contents in the embedded-files table without duplicates, keyed by a hex MD5 digest
 * of the bytes. SaveEmbeddedFile hashes the bytes and asks CheckIfMD5Exists for a row with that
 * digest. It then either returns that row's ID or inserts a new row and saves at once.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class EmbeddedFileRepository : baseMP5DBRepository, IEmbeddedFileRepository
    {
        public EmbeddedFileRepository() : base()
        {
        }

        public EmbeddedFileRepository(ISettings settings) : base(settings)
        {
        }

        public EmbeddedFileRepository(MPEntities pMP5DB) : base(pMP5DB)
        {
        }

        public EmbeddedFileRepository(int iDatabaseID) : base(iDatabaseID)
        {
        }

        /// <summary>
        /// Builds a lowercase hex string with two characters per byte, so a 16-byte MD5 gives 32
        /// characters; for example, byte 10 becomes "0a". The ref array is only read here.
        /// </summary>
        public static string GenerateMD5Hash(MD5 md5Hash, ref byte[] input)
        {
            byte[] data = md5Hash.ComputeHash(input);

            var sb = new System.Text.StringBuilder();

            for (int i = 0; i <= data.Length - 1; i++)
            {
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the ID of the first row with an equal digest, or -1 when there is none;
        /// SaveEmbeddedFile tests for that -1.
        /// </summary>
        public int CheckIfMD5Exists(string sMD5)
        {
            var dbEmbededFile = m_MP5DB.tblEmbeddedFiles.FirstOrDefault(x => x.sMD5 == sMD5);
            if (dbEmbededFile != null)
            {
                return dbEmbededFile.lEmbeddedFileID;
            }
            else
                return -1;
        }

        public int SaveEmbeddedFile(DateTime? dtUpdate,int? lAutoImportID,int? lUpdateUserID,byte[] oFile,string sFileName)
        {
            using (MD5 md5Hash = MD5.Create())
            {
                string sMD5 = GenerateMD5Hash(md5Hash, ref oFile);
                // On a match, the existing ID is returned and that row's file name, user, import
                // ID and date stay unchanged.
                int EmbeddedFileID = CheckIfMD5Exists(sMD5);
                if(EmbeddedFileID ==-1)
                {
                    tblEmbeddedFile EmbeddedFile = new tblEmbeddedFile
                    {
                        dtUpdate = dtUpdate,
                        lAutoImportID = lAutoImportID,
                        lUpdateUserID = lUpdateUserID,
                        oFile = oFile,
                        sMD5 = sMD5,
                        sFileName = sFileName,
                    };
                    m_MP5DB.tblEmbeddedFiles.Add(EmbeddedFile);
                    m_MP5DB.SaveChanges();
                    // The ID is read only after SaveChanges has stored the new row.
                    return EmbeddedFile.lEmbeddedFileID;
                }
                else
                {
                    return EmbeddedFileID;
                }
            }
        }


    }


}
