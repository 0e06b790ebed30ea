/*
 * A sample point group with long and short names, an optional site id and the int ids of its
 * member sample points.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response
{
    public class SamplePointGroupDetailedResponse
    {
        public int Id { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public int? SiteId { get; set; }
        public IEnumerable<int> SamplePoints { get; set; }
    }
}
