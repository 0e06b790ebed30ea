/*
 * A field visit summary: id, name, optional planned date, field completion percentage and
 * checked-out flag.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class FieldVisitResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public DateTime? PlannedDate { get; set; }
    public double FieldPercentageComplete { get; set; }
    public bool CheckedOut { get; set; }
}
