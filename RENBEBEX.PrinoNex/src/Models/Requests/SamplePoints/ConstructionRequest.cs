/*
 * Carries one construction record for a sample point: a depth range, thickness and diameter as
 * plain doubles, descriptive text, an optional construction date, and user-defined values keyed by
 * integer.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.SamplePoints;

public class ConstructionRequest
{
    public int Id { get; set; }

    /// <summary>
    /// Depths are non-nullable, so an omitted one reads as zero.
    /// </summary>
    public double DepthFrom { get; set; }

    public double DepthTo { get; set; }

    public double Thickness { get; set; }

    public double Diameter { get; set; }

    public string? DrillingMethod { get; set; }

    public string? Material { get; set; }

    public string? Opening { get; set; }

    public DateTime? ConstructionDate { get; set; }

    public string? ConstructedBy { get; set; }

    public string? Comment { get; set; }

    /// <summary>
    /// Gets or sets the collection of user-defined values
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }
}
