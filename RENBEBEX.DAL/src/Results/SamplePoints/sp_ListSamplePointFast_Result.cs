/*
 * Holds one compact sample point row: the id and the short and long names of both the point and
 * its site.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class sp_ListSamplePointFast_Result
    {
        public int lSamplePointID { get; set; }
        public string? sSiteShortName { get; set; }
        public string? sSiteLongName { get; set; }
        public string? sShortName { get; set; }
        public string? sLongName { get; set; }
    }
}
