/*
 * Map settings: a coordinate system choice, trend indicator display, and two doubles for
 * correlation and trend stability with no range checks.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class MappingOptionsRequest
    {
        public bool UseSecondaryCoordinateSystem { get; set; }
        public bool ShowMapTableTrendIndicator { get; set; }
        public double MinCorrelationValue { get; set; }
        public double TrendStabilityPercent { get; set; }
    }
}
