using System;

namespace RENBEBEX.BOL.Domain.Reporting
{
    /// <summary>
    /// One request for a report, recording when, from which address, which stored procedure and
    /// selection, and which database.
    /// </summary>
    public class ReportAccessLog
    {
        /// <summary>
        /// Gets/sets the requested date
        /// </summary>
        public DateTime RequestedDate { get; set; }

        /// <summary>
        /// Gets/Sets the ip address
        /// </summary>
        public string IPAddress { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// Gets/Sets the stored procedure
        /// </summary>
        public string StoredProcedure { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// 3. Gets/Sets the selection id
        /// </summary>
        public int SelectionId { get; set; }

        /// <summary>
        /// 4. Gets/Sets the selection name
        /// </summary>
        public string? SelectionName { get; set; }

        /// <summary>
        /// Gets or sets the DatabaseName
        /// </summary>
        public string DatabaseName { get => field; set => field = value; } = string.Empty;
    }
}
