using System;
using System.IO;

namespace RENBEBEX.BOL.Domain
{
    /// <summary>
    /// Stored file content with its MD5 and the user and time of the last update.
    /// </summary>
    public class EmbeddedFile
    {
        public int Id { get; set; }
        public int? UpdateUserId { get; set; }
        public DateTime? Updated { get; set; }
        public byte[] File { get; set; }
        public string MD5 { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Same rule as Document.FileType: a name without an extension gives an empty string.
        /// </summary>
        public string FileType { get { var ext = Path.GetExtension(FileName); return string.IsNullOrEmpty(ext) ? string.Empty : ext.Substring(1); } }

    }
}
