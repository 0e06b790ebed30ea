namespace RENBEBEX.PrinoNex.Models.Requests.SamplePoints;

/// <summary>
/// A request to update or insert a sample point group.
/// </summary>
public class SamplePointGroupRequest
{
    /// <summary>
    /// Gets or sets the sample point group ID.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets the collection of sample point IDs.
    /// </summary>
    public ICollection<int> SamplePointIds { get; } = [];

    /// <summary>
    /// Gets or sets the long name of the sample point group.
    /// </summary>
    public string? LongName { get; set; }

    /// <summary>
    /// Gets or sets the short name of the sample point group.
    /// </summary>
    public string? ShortName { get; set; }

    /// <summary>
    /// Gets or sets the site ID.
    /// </summary>
    public int? SiteId { get; set; }

    /// <summary>
    /// Gets or sets the sample point group comment.
    /// </summary>
    public string? Comment { get; set; }

    /// <summary>
    /// Gets or sets the contact ID.
    /// </summary>
    public int? ContactId { get; set; }

    /// <summary>
    /// Gets or sets the document IDs collection.
    /// </summary>
    public IEnumerable<int>? DocumentIds { get; set; }

    /// <summary>
    /// Gets or sets the collection of user-defined values
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

    /// <summary>
    /// Gets or sets a value determining if selections should be updated.
    /// </summary>
    public bool UpdateSelections { get; set; }
}
