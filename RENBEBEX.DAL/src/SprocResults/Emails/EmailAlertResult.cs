/*
 * Holds one email alert row in which only lEmailAlertId and bDeleted are non-nullable value
 * members. Every other flag is a bool? with three states, so callers must handle null before using
 * one as a condition.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAlertResult
    {
        public int lEmailAlertId { get; set; }
        public string sAlertName { get; set; }
        public int? lUpdateUserId { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string? sComment { get; set; }
        public bool? bEmailAddressInFiles { get; set; }
        public bool bDeleted { get; set; }
        public bool? bSiteSpecificEmails { get; set; }
        public string? sXSL { get; set; }
        public bool? bSecondarySiteSpecificEmails { get; set; }
        public bool? bTertiarySiteSpecificEmails { get; set; }
        public int? lSelectionId { get; set; }
        public string? sReport { get; set; }
        public string? sReportExportFormat { get; set; }
        public string? sPreReportActions { get; set; }
        public string? sExportLocation { get; set; }
        /// <summary>
        /// lStatusId is a nullable byte, in the range 0 to 255 when set.
        /// </summary>
        public byte? lStatusId { get; set; }
        public bool? bAllAutoImports { get; set; }
    }
}
