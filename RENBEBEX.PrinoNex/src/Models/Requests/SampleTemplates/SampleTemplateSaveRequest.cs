using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.SampleTemplates;

namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

/// <summary>
/// Provides a set of properties for managing a sample template.
/// </summary>
public class SampleTemplateSaveRequest
{
    /// <summary>
    /// The sample template's identifier.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The name of the sample template.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// The data source for the sample template.
    /// </summary>
    public int DataSourceId { get; set; }

    /// <summary>
    /// A description of the sample task.
    /// </summary>
    public string? Description { get; set; }

    /// <summary>
    /// The user id of the person who last updated the sample template.
    /// </summary>
    public int? UpdateUserId { get; set; }

    /// <summary>
    /// The date the user last updated the sample template.
    /// </summary>
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// User defined values.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

    /// <summary>
    /// Associated variables.
    /// </summary>
    public IEnumerable<int>? VariableIds { get; set; }

    /// <summary>
    /// Associated variable suites.
    /// </summary>
    public IEnumerable<int>? VariableSuiteIds { get; set; }

    /// <summary>
    /// Container types and other required sample materials.
    /// </summary>
    public IEnumerable<SampleTemplateCostHistorySaveRequest>? CostHistory { get; set; }

    /// <summary>
    /// A collection of containers required when filling out the sample task.
    /// </summary>
    public IEnumerable<SampleTemplateContainerRequest>? Containers { get; set; }

    /// <summary>
    /// Attached documents.
    /// </summary>
    public IEnumerable<int>? DocumentIds { get; set; }
}
