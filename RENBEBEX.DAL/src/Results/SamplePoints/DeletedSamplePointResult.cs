/*
 * Holds a sample point's key, names, type text and second coordinate pair; every field except
 * lSamplePointId may be null.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class DeletedSamplePointResult
    {
        public string? sKey { get; set; }
        public string? Name { get; set; }
        public int lSamplePointId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public string? sSamplePointType { get; set; }
        /// <summary>
        /// Both coordinates are nullable, so a missing location reads as null rather than 0.
        /// </summary>
        public double? dSecLocX { get; set; }
        public double? dSecLocY { get; set; }
    }
}
