/*
 * Document upload payload: File and FileName strings, description, display text, author, an
 * optional date, an embedded-file flag, and the target object. Here ObjectType is a plain int,
 * whereas DocumentAssociationRequest uses the enum.
 */
using RENBEBEX.BOL;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Documents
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
