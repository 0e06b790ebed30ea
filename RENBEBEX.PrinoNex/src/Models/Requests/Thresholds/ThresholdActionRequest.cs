/*
 * Carries a named threshold action with optional action text and comment, plus an apply-to-column
 * flag.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class ThresholdActionRequest
{
    public string Name { get; set; } = string.Empty;

    public string? Action { get; set; }

    public string? Comment { get; set; }

    public int Id { get; set; }

    public bool ApplyToColumn { get; set; }
}
