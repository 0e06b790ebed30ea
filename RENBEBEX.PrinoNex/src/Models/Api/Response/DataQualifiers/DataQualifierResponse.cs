/*
 * Two shapes of a data qualifier: the full one inherits update details from
 * StandardEntityResponse, while the filtered one holds only the id, name and description.
 */
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.DataQualifiers
{
    public class DataQualifierResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class FilteredDataQualifierResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
