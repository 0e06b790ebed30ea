/*
 * Mutable holder for a document upload: description, file as a string, name, optional coordinates,
 * author and date. Associations pair a long object id with its ObjectType.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Documents
{
    public class UploadDocument
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string File { get; set; }
        public IEnumerable<KeyValuePair<long, ObjectType>> Associations { get; set; }
        public string FileName { get; set; }
        public bool IsEmbeddedFile { get; set; }
        public double? X { get; set; }
        public double? Y { get; set; }
        public string Author { get; set; }
        public DateTime? Date { get; set; }
    }
}
