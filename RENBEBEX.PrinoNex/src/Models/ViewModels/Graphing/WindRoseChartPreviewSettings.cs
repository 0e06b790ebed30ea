using System.Collections.Generic;

using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    /// <summary>
    /// Adds wind speed and direction variables, speed range and segment count to the base preview
    /// settings.
    /// </summary>
    public class WindRoseChartPreviewSettings : GraphPreviewSettings
    {
        /// <summary>
        /// Instantiates an instance of <see cref="WindRoseChartPreviewSettings" />
        /// </summary>
        /// <param name="samplePoints">List of sample point identifiers</param>
        /// <param name="sources">List of source identifiers</param>
        /// <param name="variables">List of variable identifiers</param>
        /// <param name="sites">List of site identifiers</param>
        public WindRoseChartPreviewSettings(System.Collections.ObjectModel.Collection<int> samplePoints,
            System.Collections.ObjectModel.Collection<int> sources,
            System.Collections.ObjectModel.Collection<int> variables,
            System.Collections.ObjectModel.Collection<int> sites) :
            base(samplePoints, sources, variables, sites)
        {
        }

        /// <summary>
        /// Segment count sets the number of direction slices, so 8 segments gives 45-degree slices.
        /// </summary>
        public int NumberOfSegments { get; set; }
        public decimal MinSpeed { get; set; }
        public decimal MaxSpeed { get; set; }
        public int SamplePointId { get; set; }
        public int WindSpeedVariableId { get; set; }
        public int WindDirectionVariableId { get; set; }
    }
}
