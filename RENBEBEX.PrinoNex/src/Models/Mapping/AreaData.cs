/*
 * A sequence of DataPointResponse points grouped under one area id.
 */
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class AreaData
    {
        public int AreaId { get; set; }
        public IEnumerable<DataPointResponse> Points { get; set; }
    }
}
