/*
 * One condition's row in an obligation breakdown: the obligation's name and ObligationID, the
 * condition's id and name, type and authority names, nullable counts for compliance data points
 * and breaches, expected and obtained schedules and tasks run and completed, and three nullable
 * percentages.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationConditionBreakdownResponse
{
    public string ObligationName { get; set; } = string.Empty;
    public int ObligationID { get; set; }
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string ObligationTypeName { get; set; } = string.Empty;
    public string IssuingAuthorityName { get; set; } = string.Empty;
    /// <summary>
    /// Counts are long? so a missing figure stays null rather than reading as zero.
    /// </summary>
    public long? ComplianceDataPoints { get; set; }
    public long? ComplianceBreaches { get; set; }
    public long? ExpectedSchedules { get; set; }
    public long? ObtainedSchedules { get; set; }
    public long? TasksRun { get; set; }
    public long? TasksCompleted { get; set; }
    public double? CompliantPercent { get; set; }
    public double? SchedulesCompletePercent { get; set; }
    public double? TasksCompletePercent { get; set; }
}
