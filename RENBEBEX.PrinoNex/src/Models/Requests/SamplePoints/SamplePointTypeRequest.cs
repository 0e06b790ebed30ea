namespace RENBEBEX.PrinoNex.Models.Requests.SamplePoints;

/// <summary>
/// A request to insert or update a sample point type.
/// </summary>
public class SamplePointTypeRequest
{
    /// <summary>
    /// Gets or sets the sample point type ID.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the name of the sample point type.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Gets or sets a value determining if the log should be viewed.
    /// </summary>
    public bool IsViewLog { get; set; }
}
