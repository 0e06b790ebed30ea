/*
 * Gathers a monitoring schedule's settings and related items for a hierarchical view: a handful of
 * flags and a GridMode, then one collection per kind of related item. Every collection is get-only
 * and starts as an empty list, so it is never null and is filled through Add rather than replaced.
 * Most of the lists reuse HierarchicalItemResponse (id plus parent name); sample points and sample
 * templates use subclasses that add ordering, and alerts, exclusions and inclusions have their own
 * types.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalMonitoringScheduleResponse
    {
        /// <summary>
        /// Each bool defaults to false, and VariableManagementMode to its zero value, when the
        /// response is built without setting them.
        /// </summary>
        public bool AllAndFutureSampleTypes { get; set; }
        public bool AutomaticSampleRefs { get; set; }
        public bool ExpectAllSampleTypes { get; set; }
        public bool MicroVisit { get; set; }
        public bool SampleReferenceRequired { get; set; }
        public bool UsePercentageForReplicates { get; set; }
        public GridMode VariableManagementMode { get; set; }
        public ICollection<HierarchicalAlertAttachmentResponse> AlertAttachments { get; } =
            new List<HierarchicalAlertAttachmentResponse>();
        public ICollection<HierarchicalAlertRecipientResponse> AlertRecipients { get; } =
            new List<HierarchicalAlertRecipientResponse>();
        /// <summary>
        /// Blanks and Replicates are lists of int-to-double pairs rather than dictionaries, so they
        /// keep insertion order and the same key may appear more than once.
        /// </summary>
        public ICollection<KeyValuePair<int, double>> Blanks { get; } =
            new List<KeyValuePair<int, double>>();
        public ICollection<HierarchicalItemResponse> Contacts { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalItemResponse> DataSources { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalItemResponse> DataSourceFamilies { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<ExcludedObjectResponse> Exclusions { get; } =
            new List<ExcludedObjectResponse>();
        public ICollection<IncludedObjectResponse> Inclusions { get; } =
            new List<IncludedObjectResponse>();
        public ICollection<KeyValuePair<int, double>> Replicates { get; } =
            new List<KeyValuePair<int, double>>();
        public ICollection<HierarchicalSamplePointResponse> SamplePoints { get; } =
            new List<HierarchicalSamplePointResponse>();
        public ICollection<HierarchicalItemResponse> SamplePointGroups { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalSampleTemplateResponse> SampleTemplates { get; } =
            new List<HierarchicalSampleTemplateResponse>();
        public ICollection<HierarchicalItemResponse> SampleTypes { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalItemResponse> Sites { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalItemResponse> Variables { get; } =
            new List<HierarchicalItemResponse>();
        public ICollection<HierarchicalItemResponse> VariableSuites { get; } =
            new List<HierarchicalItemResponse>();
    }
}
