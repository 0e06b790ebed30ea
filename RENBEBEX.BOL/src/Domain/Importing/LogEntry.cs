using RENBEBEX.BOL.Domain.Enums.Importing;
using System;
using System.Linq;

namespace RENBEBEX.BOL.Domain.Importing
{
    /// <summary>
    /// Represents a log entry in the import logs
    /// </summary>
    public class LogEntry
    {
        /// <summary>
        /// Row id of import file
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The original filename
        /// </summary>
        public string Filename { get; set; } = string.Empty;
        /// <summary>
        /// The directory where the file was imported from
        /// </summary>
        public string ImportFolder { get; set; } = string.Empty;
        /// <summary>
        /// The status of the import file
        /// </summary>
        public ImportStatus Status { get; set; }
        /// <summary>
        /// The status that the parent of this fie was assigned, allowing 
        /// a determination to be made when resolving data if a file may have
        /// been redundant and marked as a duplicate
        /// </summary>
        public ImportStatus? ParentStatus { get; set; }
        /// <summary>
        /// If it was a web upload the row id of the file in the web uploads table
        /// </summary>
        public int? WebUploadId { get; set; }
        /// <summary>
        /// Whether an entry has been made in the file archives table for the file
        /// </summary>
        public bool FileLinked { get; set; }
        /// <summary>
        /// The row id in the embedded files table that was created from this original file
        /// where the file was to be imported but it had to be converted as it was too large
        /// to import into the pending import table
        /// </summary>
        public int? EmbeddedFileId { get; set; }
        /// <summary>
        /// The date and time the source file was added to the import log
        /// </summary>
        public DateTime AddedOn { get; set; }
    }
}
