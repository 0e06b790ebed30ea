/*
 * A sample type linked to a rule id, with its name, description and change date.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class FieldSampleTypeResponse
{
    public int RuleId { get; set; }
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public DateTime DateChanged { get; set; }
}
