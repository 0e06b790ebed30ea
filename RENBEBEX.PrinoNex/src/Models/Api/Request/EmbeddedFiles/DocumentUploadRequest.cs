/*
 * Holds the fields of a document upload request. The nullable X, Y and Date values stay null when
 * the caller leaves them out.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.EmbeddedFiles
{
    public class DocumentUploadRequest
    {
        public int Id { get; set; }
        public string File { get; set; }
        public string Description { get; set; }
        public string DisplayText { get; set; }
        public string FileName { get; set; }
        public double? X { get; set; }
        public double? Y { get; set; }
        public string Author { get; set; }
        public DateTime? Date { get; set; }
        public bool IsEmbeddedFile { get; set; }
        public int ObjectType { get; set; }
        public int ObjectId { get; set; }
    }
}
