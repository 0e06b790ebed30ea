/*
 * Status report for one obligation over a From to To range: title and report name, database id, a
 * setup flag, three total percentages and a get-only list of per-condition breakdowns.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationStatusResponse
{
    public int Id { get; set; }
    public int ObligationId { get; set; }
    public string FullTitle { get; set; } = string.Empty;
    public string ReportName { get; set; } = string.Empty;
    public int DatabaseId { get; set; }
    public DateTime From { get; set; }
    public DateTime To { get; set; }
    public bool IsSetup { get; set; }
    /// <summary>
    /// Totals are long and so hold whole numbers, unlike the double percentages in each breakdown.
    /// </summary>
    public long TotalCompliantPercentage { get; set; }
    public long TotalMonitoringPercentage { get; set; }
    public long TotalTasksPercentage { get; set; }
    public ICollection<ObligationConditionBreakdownResponse> Breakdowns { get; } = [];
}
