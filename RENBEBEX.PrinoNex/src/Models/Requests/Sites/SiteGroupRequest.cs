namespace RENBEBEX.PrinoNex.Models.Requests.Sites;

/// <summary>
/// A request to update or insert a site group.
/// </summary>
public class SiteGroupRequest
{
    /// <summary>
    /// Gets or sets the site group ID.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets the collection of site IDs.
    /// </summary>
    public ICollection<int> SiteIds { get; } = [];

    /// <summary>
    /// Gets or sets the site group name.
    /// </summary>
    public string? Name { get; set; }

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
    /// Gets or sets a value determining if the association should be updated.
    /// </summary>
    public bool UpdateAssociations { get; set; }
}
