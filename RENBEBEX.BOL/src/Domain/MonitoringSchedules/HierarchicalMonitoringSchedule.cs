/*
 * Mirrors part of a MonitoringSchedule's settings in hierarchical form. Where MonitoringSchedule
 * holds entries with an IsInherited flag, this class holds HierarchicalItem entries, or entries
 * derived from it, that carry a ParentName string instead. Exclusions, Inclusions and Hierarchy
 * reuse the same element types as MonitoringSchedule. Every collection is get-only and starts
 * empty, so callers fill it rather than replace it.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class HierarchicalMonitoringSchedule
    {
        public ICollection<HierarchicalAlertAttachment> AlertAttachments { get; } = [];

        public ICollection<HierarchicalAlertRecipient> AlertRecipients { get; } = [];

        public bool AllAndFutureSampleTypes { get; set; }

        public bool AutomaticSampleRefs { get; set; }

        /// <summary>
        /// Holds pairs of an int and a double. Unlike a dictionary, a collection of KeyValuePair
        /// keeps duplicate keys, so nothing here stops two entries for the same int.
        /// </summary>
        public ICollection<KeyValuePair<int, double>> Blanks { get; } = [];

        public ICollection<HierarchicalItem> Contacts { get; } = [];

        public ICollection<HierarchicalItem> DataSources { get; } = [];

        public ICollection<HierarchicalItem> DataSourceFamilies { get; } = [];

        public bool ExpectAllSampleTypes { get; set; }

        public ICollection<ExcludedObject> Exclusions { get; } = [];

        public ICollection<IncludedObject> Inclusions { get; } = [];

        public bool MicroVisit { get; set; }

        public ICollection<MonitoringScheduleHierarchyItem> Hierarchy { get; } = [];

        public ICollection<HierarchicalItem> SamplePointGroups { get; } = [];

        public ICollection<HierarchicalSamplePoint> SamplePoints { get; } = [];

        public bool SampleReferenceRequired { get; set; }

        public ICollection<KeyValuePair<int, double>> Replicates { get; } = [];

        public ICollection<HierarchicalSampleTemplate> SampleTemplates { get; } = [];

        public ICollection<HierarchicalItem> SampleTypes { get; } = [];

        public ICollection<HierarchicalItem> Sites { get; } = [];

        public bool UsePercentageForReplicates { get; set; }

        public GridMode VariableManagementMode { get; set; }

        public ICollection<HierarchicalItem> Variables { get; } = [];

        public ICollection<HierarchicalItem> VariableSuites { get; } = [];
    }
}
