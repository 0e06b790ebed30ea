using System;
using System.Collections.Generic;

using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    /// <summary>
    /// Shared settings for graph previews; the four ID collections are fixed at construction.
    /// </summary>
    public class GraphPreviewSettings
    {
        /// <summary>
        /// Instantiates an instance of <see cref="GraphPreviewSettings" />
        /// </summary>
        /// <param name="samplePoints">List of sample point identifiers</param>
        /// <param name="sources">List of source identifiers</param>
        /// <param name="variables">List of variable identifiers</param>
        /// <param name="sites">List of site identifiers</param>
        public GraphPreviewSettings(System.Collections.ObjectModel.Collection<int> samplePoints,
            System.Collections.ObjectModel.Collection<int> sources,
            System.Collections.ObjectModel.Collection<int> variables,
            System.Collections.ObjectModel.Collection<int> sites)
        {
            // The caller's collections are stored, not copied, so changes the caller makes later
            // show up here.
            SamplePoints = samplePoints;
            Sources = sources;
            Variables = variables;
            Sites = sites;
        }
		public int Id { get; set; }
        /// <summary>
        /// Gets the list of sample point identifiers
        /// </summary>
        public System.Collections.ObjectModel.Collection<int> SamplePoints { get; private set; }
        /// <summary>
        /// Gets the list of variable identifiers
        /// </summary>
        public System.Collections.ObjectModel.Collection<int> Variables { get; private set; }
        /// <summary>
        /// Gets the list of source identifiers
        /// </summary>
        public System.Collections.ObjectModel.Collection<int> Sources { get; private set; }
        /// <summary>
        /// Gets the list of site identifiers
        /// </summary>
        public System.Collections.ObjectModel.Collection<int> Sites { get; private set; }
        public GraphType GraphType { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public bool IncludeThresholdData { get; set; }
        public string Category { get; set; }
        public string Series { get; set; }
        public string SummaryFunction { get; set; }
        public string SummaryPeriod { get; set; }
        /// <summary>
        /// Null axis bounds leave the axis range unset here.
        /// </summary>
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Null Start or End means no date bound on that side.
        /// </summary>
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
