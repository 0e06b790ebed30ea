/*
 * Holds a site's postal address as five free-text strings, each null until set.
 */
namespace RENBEBEX.BOL.ClientData;

// ReSharper disable once InconsistentNaming
public class SiteAddress
{
    public string Address { get; set; }
    public string Town { get; set; }
    public string County { get; set; }
    public string Country { get; set; }
    public string PostCode { get; set; }
}
