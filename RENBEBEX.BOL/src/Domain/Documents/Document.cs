using System;
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Files;

namespace RENBEBEX.BOL.Domain.Documents
{
    /// <summary>
    /// A document that is either embedded in the database or linked to an outside file.
    /// </summary>
    public class Document
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public int? EmbeddedFileId { get; set; }
        public string FileName { get; set; }
        public DateTime? UpdateDate { get; set; }
        public bool IsLinked { get; set; }
        /// <summary>
        /// File content, when embedded; EmbeddedFileId holds its key.
        /// </summary>
        public EmbeddedFile File { get; set; }
        /// <summary>
        /// A flag on a Document that specifies whether the file is embedded or linked to an external file
        /// </summary>
        public bool IsEmbeddedFile { get; set; }
        public string Author { get; set; }
        /// <summary>
        /// Optional coordinates of the document.
        /// </summary>
        public double? X { get; set; }
        public double? Y { get; set; }
        public DateTime? Date { get; set; }

        /// <summary>
        /// The file type, devised from the filename
        /// </summary>
        public string FileType
        {
            get
            {
                // GetExtension returns null for a null name and empty text when there is no
                // extension.
                string path = global::System.IO.Path.GetExtension(FileName);

                // A bare "." counts as no extension, so the result is empty rather than failing.
                if(path == null || path.Length <= 1)
                {
                    return string.Empty;
                }

                // Drops the dot and uppercases, e.g. "report.pdf" gives "PDF".
                return path.Substring(1).ToUpperInvariant();
            }
        }

        public Status Status { get; set; }
    }
}
