/*
 * Describes a document that is linked or embedded, with its status, author, optional X and Y
 * values and date, and a file type worked out from the file name.
 */
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Documents
{
    public class DocumentResponse
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public int? EmbeddedFileId { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Takes the extension, drops its leading dot and upper-cases the rest, so "report.pdf"
        /// gives "PDF"; a name with no extension, or ending in a bare dot, gives an empty string.
        /// </summary>
        public string FileType => Path.GetExtension(FileName) is { Length: > 1 } extension
            ? extension[1..].ToUpperInvariant()
            : string.Empty;

        public DateTime UpdateDate { get; set; }

        public bool IsLinked { get; set; }

        public bool IsEmbeddedFile { get; set; }

        public Status Status { get; set; }

        public string Author { get; set; }

        public double? X { get; set; }

        public double? Y { get; set; }

        public DateTime? Date { get; set; }
    }
}
