/*
 * Pairs a full logo with an icon; either may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class SiteLogosResponse
    {
        public LogoResponse? Full { get; set; }
        public LogoResponse? Icon { get; set; }
    }
}
