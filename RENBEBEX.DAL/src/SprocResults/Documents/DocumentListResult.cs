/*
 * Holds one document listing row. Both flags are non-nullable bools, and dtUpdate reads
 * DateTime.MinValue when not set.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Documents
{
    public class DocumentListResult
    {
        public int lDocumentId { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }
        public DateTime dtUpdate { get; set; }
        public bool bIsEmbeddedFile { get; set; }
        public bool bLinked { get; set; }
    }
}
