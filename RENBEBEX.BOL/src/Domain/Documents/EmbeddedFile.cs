/*
 * Data holder for a stored file's bytes, hash text, name and audit fields. FileType derives an
 * upper-case extension from FileName.
 */
using System;
using System.IO;

namespace RENBEBEX.BOL.Domain.Documents
{
    public class EmbeddedFile
    {
        public int Id { get; set; }

        public int? UpdateUserId { get; set; }

        public DateTime? Updated { get; set; }

        public byte[] File { get; set; }

        public string MD5 { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The file type, devised from the filename
        /// </summary>
        public string FileType
        {
            get
            {
                string path = Path.GetExtension(FileName);

                // Catches a null result when FileName is null, and any result too short to hold
                // characters after the dot.
                if(path == null || path.Length <= 1)
                {
                    return string.Empty;
                }

                // Drops the leading dot, so "report.pdf" gives ".pdf", which is returned as "PDF".
                return path.Substring(1).ToUpperInvariant();
            }
        }
    }
}
