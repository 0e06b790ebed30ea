using System;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Stores embedded files and looks them up by MD5 hash.
    /// </summary>
    public interface ILegacyEmbeddedFileRepository
    {
        int CheckIfMD5Exists(string sMD5);
        //SaveEmbeddedFile now returns an integer refering to the new EmbeddedFile ID for drop-down and picture use
        int SaveEmbeddedFile(DateTime? dtUpdate, int? lAutoImportID, int? lUpdateUserID, byte[] oFile, String sFileName);
    }
}
