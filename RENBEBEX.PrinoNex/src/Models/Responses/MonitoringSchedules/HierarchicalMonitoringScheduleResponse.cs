/*
 * Gathers a monitoring schedule's settings within a hierarchy: six boolean options, a
 * variable-management grid mode, and collections of alert attachments and recipients, blanks,
 * contacts, data sources and families, exclusions, inclusions, replicates, sample points and
 * groups, templates, sample types, sites, variables and suites, plus the hierarchy nodes
 * themselves.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class HierarchicalMonitoringScheduleResponse
{
    public bool AllAndFutureSampleTypes { get; set; }
    public bool AutomaticSampleRefs { get; set; }
    public bool ExpectAllSampleTypes { get; set; }
    public bool MicroVisit { get; set; }
    public bool SampleReferenceRequired { get; set; }
    public bool UsePercentageForReplicates { get; set; }
    public GridMode VariableManagementMode { get; set; }
    /// <summary>
    /// Every collection is get-only and starts as an empty list, so mappers add items instead of
    /// assigning, and readers never see a null collection.
    /// </summary>
    public ICollection<HierarchicalAlertAttachmentResponse> AlertAttachments { get; } = [];
    public ICollection<HierarchicalAlertRecipientResponse> AlertRecipients { get; } = [];
    /// <summary>
    /// Blanks and Replicates are id-to-double pairs in plain collections, not dictionaries, so a
    /// key may appear more than once.
    /// </summary>
    public ICollection<KeyValuePair<int, double>> Blanks { get; } = [];
    public ICollection<HierarchicalItemResponse> Contacts { get; } = [];
    public ICollection<HierarchicalItemResponse> DataSources { get; } = [];
    public ICollection<HierarchicalItemResponse> DataSourceFamilies { get; } = [];
    public ICollection<ExcludedObjectResponse> Exclusions { get; } = [];
    public ICollection<IncludedObjectResponse> Inclusions { get; } = [];
    public ICollection<KeyValuePair<int, double>> Replicates { get; } = [];
    public ICollection<HierarchicalSamplePointResponse> SamplePoints { get; } = [];
    public ICollection<HierarchicalItemResponse> SamplePointGroups { get; } = [];
    public ICollection<HierarchicalSampleTemplateResponse> SampleTemplates { get; } = [];
    public ICollection<HierarchicalItemResponse> SampleTypes { get; } = [];
    public ICollection<HierarchicalItemResponse> Sites { get; } = [];
    public ICollection<HierarchicalItemResponse> Variables { get; } = [];
    public ICollection<HierarchicalItemResponse> VariableSuites { get; } = [];
    /// <summary>
    /// Hierarchy holds the nodes as a flat list; each node's ParentId links it to its parent.
    /// </summary>
    public ICollection<MonitoringScheduleHierarchyResponse> Hierarchy { get; } = [];
}
