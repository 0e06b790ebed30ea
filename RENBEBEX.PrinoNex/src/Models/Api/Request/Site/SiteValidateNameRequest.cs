/*
 * Sends a candidate site name with the id of the site being checked.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Site
{
    public class SiteValidateNameRequest
    {
        public string Name { get; set; }
        
        public int SiteId { get; set; }
    }
}
