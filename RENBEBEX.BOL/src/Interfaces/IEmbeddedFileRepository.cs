/*
 * Declares finding an embedded file by its MD5 and saving a file's bytes, and each returns an int.
 */
using System;

namespace RENBEBEX.BOL.Interfaces {
    public interface IEmbeddedFileRepository {
        int CheckIfMD5Exists(string sMD5);

        int SaveEmbeddedFile(DateTime? dtUpdate, int? lAutoImportID, int? lUpdateUserID, byte[] oFile, string sFileName);
    }
}
