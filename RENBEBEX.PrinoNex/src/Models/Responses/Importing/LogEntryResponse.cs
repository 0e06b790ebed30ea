/*
 * Describes one import log entry with its status, optional parent status and file links. Filename
 * and ImportFolder default to empty strings, so they are not null unless set to null.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class LogEntryResponse
    {
        public int Id { get; set; }

        public ImportStatus Status { get; set; }
        public ImportStatus? ParentStatus { get; set; }
        public int? WebUploadId { get; set; }
        public bool FileLinked { get; set; }
        public int? EmbeddedFileId { get; set; }
        public DateTime AddedOn { get; set; }

        public string Filename { get; set; } = string.Empty;

        public string ImportFolder { get; set; } = string.Empty;
    }
}
