/*
 * Two sets of map points returned together: sample point locations and data coordinates.
 */
using System.Collections.Generic;
using System.Web;

using RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class KMLPointData
    {
        public List<MapObjectsSamplePoints> SamplePointCoordinates { get; set; }
        public List<MapObjectsSamplePoints> DataCoordinates { get; set; }
    }
}
