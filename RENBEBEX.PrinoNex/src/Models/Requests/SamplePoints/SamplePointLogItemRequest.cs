/*
 * Carries one log entry for a sample point: an optional depth range, a code and description, the
 * survey date and surveyor, and integer-keyed user-defined values.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.SamplePoints;

public class SamplePointLogItemRequest
{
    public int Id { get; set; }
    public double? DepthFrom { get; set; }
    public double? DepthTo { get; set; }
    public string? Code { get; set; }
    public string? Description { get; set; }
    public DateTime? SurveyDate { get; set; }
    public string? Surveyor { get; set; }

    /// <summary>
    /// Gets or sets the collection of user-defined values
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }
}
