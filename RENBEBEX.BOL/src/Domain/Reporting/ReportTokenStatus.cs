/*
 * Reports whether a token is active, with optional creation time and creator.
 */
namespace RENBEBEX.BOL.Domain.Reporting
{
    using System;

    public class ReportTokenStatus
    {
        public bool IsActive { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string? CreatedBy { get; set; }
    }
}
