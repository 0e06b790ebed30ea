namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

/// <summary>
/// Represents the data necessary to create, or update an existing threshold.
/// </summary>
public class SaveThresholdRequest
{
    /// <summary>
    /// Gets or sets the ID of the threshold.
    /// </summary>
    public int? Id { get; set; }

    /// <summary>
    /// Gets or sets a value that determines if all data qualifiers are used. Examples: <see langword="true"/> means all data qualifiers are used; <see langword="false"/> means only specific data qualifiers are used.
    /// </summary>
    /// <value>Default value is [<see langword="false"/>].</value>
    public bool AllDataQualifiers { get; set; }

    /// <summary>
    /// Gets or sets a value that determines if all data sources are used.Examples: <see langword="true"/> means all data sources are used; <see langword="false"/> means only specific data sources are used.
    /// </summary>
    /// <value>Default value is [<see langword="false"/>].</value>
    public bool AllDataSources { get; set; }

    /// <summary>
    /// Gets or sets a value that determines if all sample points are used.Examples: <see langword="true"/> means all sample points are used; <see langword="false"/> means only specific sample points are used.
    /// </summary>
    /// <value>Default value is [<see langword="false"/>].</value>
    public bool AllSamplePoints { get; set; }

    /// <summary>
    /// Gets or sets a value that determines if all sample types are used. Examples: <see langword="true"/> means all sample types are used; <see langword="false"/> means only specific sample types are used.
    /// </summary>
    /// <value>Default value is [<see langword="false"/>].</value>
    public bool AllSampleTypes { get; set; }

    /// <summary>
    /// Gets or sets a value that determines if all variables are used.Examples: <see langword="true"/> means all variables are used; <see langword="false"/> means only specific variables are used.
    /// </summary>
    /// <value>Default value is [<see langword="false"/>]</value>
    public bool AllVariables { get; set; }

    /// <summary>
    /// Gets or sets a comment for the threshold.
    /// </summary>
    /// <value>Default value is [<see langword="string.Empty"/>].</value>
    public string Comment { get; set; } = string.Empty;

    /// <summary>
    /// Gets the ID collection of the specific data qualifiers if <seealso cref="AllDataQualifiers"/> is <see langword="false"/>.
    /// </summary>
    /// <value>Default value is [<see langword="[]"/>].</value>
    public IEnumerable<int> DataQualifierIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific data sources if <seealso cref="AllDataSources"/> is <see langword="false"/>.
    /// </summary>
    /// <value>Default value is [<see langword="[]"/>].</value>
    public IEnumerable<int> DataSourceIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific data source families if <seealso cref="AllDataSources"/> is <see langword="false"/>.
    /// </summary>
    /// <value>Default value is [<see langword="[]"/>].</value>
    public IEnumerable<int> DataSourceFamilyIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific documents.
    /// </summary>
    /// <value>Default value is [<see langword="[]"/>].</value>
    public IEnumerable<int> DocumentIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific folders.
    /// </summary>
    /// <value>Default value is [<see langword="[]"/>].</value>
    public IEnumerable<int> FolderIds { get; set; } = [];

    /// <summary>
    /// Gets or sets the name of the threshold.
    /// </summary>
    /// <value>Default value is [<see langword="string.Empty"/>].</value>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets the ID collection of the specific sample points if <seealso cref="AllSamplePoints"/> is <see langword="false"/>.
    /// </summary>
    public IEnumerable<int> SamplePointIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific sample point groups if <seealso cref="AllSamplePoints"/> is <see langword="false"/>.
    /// </summary>
    public IEnumerable<int> SamplePointGroupIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific sample types if <seealso cref="AllSampleTypes"/> is <see langword="false"/>.
    /// </summary>
    public IEnumerable<int> SampleTypeIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of the specific varaibles if <seealso cref="AllVariables"/> is <see langword="false"/>.
    /// </summary>
    public IEnumerable<int> VariableIds { get; set; } = [];

    /// <summary>
    /// Gets the ID collection of theh specific variable suites if <seealso cref="AllVariables"/> is <see langword="false"/>.
    /// </summary>
    public IEnumerable<int> VariableSuiteIds { get; set; } = [];
}
