/*
 * Holds a map widget's settings as nested plain classes with no validation or computed values. The
 * widget model points to a MapConfiguration, which holds optional area and image arrays, layer
 * settings, controls and position state. LayerConfiguration keeps opacities, satellite toggles and
 * optional variable ids. SentinelLayerOptions adds a date window and a cloud-cover value.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System;

#nullable enable

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class MapWidgetViewModel
    {
        /// <summary>
        /// Initialised with default! under the nullable context, so it stays null until a caller
        /// assigns it, even though the type is non-nullable.
        /// </summary>
        public MapConfiguration MapConfiguration { get; set; } = default!;
        public int WidgetTypeId { get; set; }
        public string WidgetTitle { get; set; } = default!;
    }

    public class MapConfiguration
    {
        public AreaConfig[]? Areas { get; set; }

        public int DatabaseId { get; set; }

        public int SelectionId { get; set; }

        public ImagesConfig[]? Images { get; set; }

        public bool Interaction { get; set; }

        public LayerConfiguration? Layers { get; set; }

        public ControlConfiguration? Controls { get; set; }

        public PositionConfiguration? PositionState { get; set; }
    }

    public class LayerConfiguration
    {
        public double AreaLayerOpacity { get; set; }

        public int? BreachVariableId { get; set; }

        public bool HereSatellite { get; set; }

        public bool SentinelSatellite { get; set; }

        public string? CurrentSentinelSatelliteLayer { get; set; }

        public string? CurrentDataLayer { get; set; }

        public double ImageLayerOpacity { get; set; }

        public double DataLayerOpacity { get; set; }
        public double SentinelOpacity { get; set; }
        public SentinelLayerOptions? SentinelOptions { get; set; }

        public int? ThematicsVariableId { get; set; }

        public string? ThematicsAggregate { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays distinct from an explicit false.
        /// </summary>
        public bool? ShowPinLabels { get; set; }
    }

    public class SentinelLayerOptions
    {
        public string? layerId { get; set; }
        public bool isLastestDate { get; set; }
        public int cloudCover { get; set; }
        public DateTime endDate { get; set; }
        public DateTime startDate { get; set; }
    }

}
