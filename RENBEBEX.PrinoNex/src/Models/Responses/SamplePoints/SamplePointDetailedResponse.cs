namespace RENBEBEX.PrinoNex.Models.Responses.SamplePoints
{
    /// <summary>
    /// A sample point read together with the names of its site (SamplePointProfile maps them from Site), as
    /// SamplePointGroupDetailedResponse does for groups.
    /// </summary>
    public class SamplePointDetailedResponse : SamplePointResponse
    {
        public string? SiteShortName { get; set; }

        public string? SiteLongName { get; set; }
    }
}
