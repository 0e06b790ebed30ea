/*
 * Describes one construction entry of a sample point between two depths, with thickness, diameter,
 * material, method, builder and date.
 */
namespace RENBEBEX.BOL.Domain.SamplePoints;

public class Construction
{
    public int Id { get; set; }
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
    /// Pairs of int key and text value; 10 is the initial capacity, not a limit.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(10);
}
