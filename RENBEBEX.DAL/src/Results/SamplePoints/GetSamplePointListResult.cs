/*
 * Holds one list row for a sample point: its id, its own names and site names, and two optional
 * coordinate pairs.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class GetSamplePointListResult
    {
        public int lSamplePointId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public string? sSiteShortName { get; set; }
        public string? sSiteLongName { get; set; }
        /// <summary>
        /// Main and secondary X/Y are all nullable and default to null, not 0.
        /// </summary>
        public double? dMainLocX { get; set; }
        public double? dMainLocY { get; set; }
        public double? dSecLocX { get; set; }
        public double? dSecLocY { get; set; }
    }
}
