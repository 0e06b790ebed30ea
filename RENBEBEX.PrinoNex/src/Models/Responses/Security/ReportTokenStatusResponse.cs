namespace RENBEBEX.PrinoNex.Models.Responses.Security
{
    /// <summary>
    /// Whether the user's report token is active and who created it when; mapped by matching names from
    /// BOL.Domain.Reporting.ReportTokenStatus (ReportingProfile).
    /// </summary>
    public class ReportTokenStatusResponse
    {
        public bool IsActive { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string? CreatedBy { get; set; }
    }
}
