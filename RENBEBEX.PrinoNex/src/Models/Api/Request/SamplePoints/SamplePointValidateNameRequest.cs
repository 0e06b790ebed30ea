/*
 * Sends a candidate name with a site id and the id of the sample point being checked.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.SamplePoints
{
    public class SamplePointValidateNameRequest
    {
        public string Name { get; set; }
        public int SiteId { get; set; }
        public int SamplePointId { get; set; }
    }
}
