/*
 * Holds one upload record: ids, upload and apply times, a status byte, code, number, project,
 * final log and source name, plus display text for the user, file and status. The three display
 * strings start empty, while the other strings start null.
 */
using System;

namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class EQuoteResult
    {
        public int lEQuoteID { get; set; }
        public DateTime dtUploaded { get; set; }
        /// <summary>
        /// dtApplied is nullable while dtUploaded is not, so an unset upload time reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? dtApplied { get; set; }
        public int lUpdateUserID { get; set; }
        public int? lSourceID { get; set; }
        public int lEmbeddedFileID { get; set; }
        /// <summary>
        /// yEQuoteStatus holds the status as a byte code, and sEQuoteStatus carries text alongside
        /// it; nothing here keeps the two in step.
        /// </summary>
        public byte yEQuoteStatus { get; set; }
        public string? sEQuoteCode { get; set; }
        public string? sEQuoteNumber { get; set; }
        public string? sProject { get; set; }
        public string? sFinalLog { get; set; }
        public string? sSourceName { get; set; }

        /// <summary>
        /// These three default to string.Empty, so readers can use them without a null check on a
        /// new instance.
        /// </summary>
        public string sUpdateUser { get; set; } = string.Empty;
        public string sFileName { get; set; } = string.Empty;
        public string sEQuoteStatus { get; set; } = string.Empty;

    }
}
