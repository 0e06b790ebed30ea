/*
 * Row shape for a stored file history entry: file bytes, name, MIME type and MD5 text, plus
 * nullable links to the file, the updating user and the auto-import.
 */
namespace MPServiceCommon
{
    using System;

    public partial class tblEmbeddedFileHistory
    {
        public int lEmbeddedFileHistoryID { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public byte[] oFile { get; set; }
        public string sMD5 { get; set; }
        public string sFileName { get; set; }
        public Nullable<int> lAutoImportID { get; set; }
        public string sMimeType { get; set; }
    }
}
