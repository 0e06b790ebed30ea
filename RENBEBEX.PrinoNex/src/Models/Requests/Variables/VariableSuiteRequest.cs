namespace RENBEBEX.PrinoNex.Models.Requests.Variables;

/// <summary>
/// A request to update or insert a variable suite.
/// </summary>
public class VariableSuiteRequest
{
    /// <summary>
    /// Gets or sets the variable suite ID.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Gets the collection of variable IDs.
    /// </summary>
    public ICollection<int> VariableIds { get; } = [];

    /// <summary>
    /// Gets or sets the long name of the suite.
    /// </summary>
    public string? LongName { get; set; }

    /// <summary>
    /// Gets or sets the short name of the suite.
    /// </summary>
    public string? ShortName { get; set; }

    /// <summary>
    /// Gets or sets the comment for the suite.
    /// </summary>
    public string? Comment { get; set; }

    /// <summary>
    /// Gets or sets the sample type ID.
    /// </summary>
    public int SampleTypeId { get; set; }

    /// <summary>
    /// Gets or sets the collection of user-defined values
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

    /// <summary>
    /// Gets or sets a value determining if selections should be updated.
    /// </summary>
    public bool UpdateSelections { get; set; }
}
