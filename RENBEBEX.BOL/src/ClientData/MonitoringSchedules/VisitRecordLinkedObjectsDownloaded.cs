/*
 * Holds the contents of one embedded file loaded by usp_EmbeddedFile_Load: its ID, update user,
 * raw bytes and MD5 text. The constructor copies these from the result row, and dtUpdate stays
 * null.
 */
using System;

namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class VisitRecordLinkedObjectsDownloaded
    {
        public int? lEmbeddedFileID { get; set; }       
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public byte[] oFile { get; set; }
        public string sMD5 { get; set; }

        public VisitRecordLinkedObjectsDownloaded(RENBEBEX.DAL.usp_EmbeddedFile_Load_Result pItem)
        {
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.oFile = pItem.oFile;
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            this.sMD5 = pItem.sMD5;

    }

    }
}
