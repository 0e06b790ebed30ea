/*
 * Describes one object import: its type, its upload and apply times, the uploading user, the
 * embedded file, a status byte with its text, and a final log.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Objects
{
    #nullable disable
    public class ObjectImportResult
    {
        public int lObjectImportID { get; set; }
        public int lObjectTypeID { get; set; }
        public DateTime dtUploaded { get; set; }
        /// <summary>
        /// dtApplied is nullable, while dtUploaded is not.
        /// </summary>
        public DateTime? dtApplied { get; set; }
        public int lUpdateUserID { get; set; }
        public int lEmbeddedFileID { get; set; }
        public byte yObjectImportStatus { get; set; }
        /// <summary>
        /// These three strings start as empty strings, whereas sFinalLog starts as null.
        /// </summary>
        public string sUpdateUser { get; set; } = string.Empty;
        public string sFileName { get; set; } = string.Empty;
        public string sObjectImportStatus { get; set; } = string.Empty;
        public string sFinalLog { get; set; }
    }
}
