/*
 * Pairs a site name to validate with a site ID.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Sites;

public class SiteValidateNameRequest
{
    public string? Name { get; set; }

    public int SiteId { get; set; }
}
