using System.IO;

namespace RENBEBEX.BOL.Domain
{
    /// <summary>
    /// A document entry that may carry its file inline or refer to an embedded file by id.
    /// </summary>
    public class Document
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int? EmbeddedFileId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// For "report.pdf" this gives "pdf"; a name with no extension gives an empty string.
        /// </summary>
        public string FileType { get { var ext = Path.GetExtension(FileName); return string.IsNullOrEmpty(ext) ? string.Empty : ext.Substring(1); } }
        public EmbeddedFile File { get; set; }
        public bool IsEmbeddedFile { get; set; }

    }
}
