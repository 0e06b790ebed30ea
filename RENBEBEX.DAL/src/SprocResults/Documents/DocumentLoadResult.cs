/*
 * Holds the full details of one document row, including a status byte that cannot be null and two
 * non-nullable flags.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Documents
{
    public class DocumentLoadResult
    {
        public int lDocumentId { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }
        /// <summary>
        /// dX_TL, dY_TL, dZ, dX_BR and dY_BR are each nullable on their own, so one may be null
        /// while the others are set.
        /// </summary>
        public double? dX_TL { get; set; }
        public double? dY_TL { get; set; }
        public double? dZ { get; set; }
        public double? dX_BR { get; set; }
        public double? dY_BR { get; set; }
        public string? sAuthor { get; set; }
        public DateTime? dtDate { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int lUpdateUserId { get; set; }
        public string sUpdateUser { get; set; }
        public string sFileDisplay { get; set; }
        public int lEmbeddedFileID { get; set; }
        public bool bIsEmbeddedFile { get; set; }
        public bool bDeleted { get; set; }
        public byte lStatusId { get; set; }
    }
}
