/*
 * Pairs sample point details with data point details for one map coordinate, plus a trend flag.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping
{
    public class MapCoordinateDataResponse
    {
        /// <summary>
        /// Both are required, so initializers must set them.
        /// </summary>
        public required SamplePointDataDetailsResponse SamplePointData { get; set; }
        public required DataPointDataDetailsResponse DataPointData { get; set; }
        public bool ShowTrend { get; set; }
    }
}
