/*
 * Holds a sample point lookup outcome: id, names, deleted flag, and nullable status and alias id.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class ValidateSamplePointResolutionResult
    {
        public int lSamplePointId { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusId { get; set; }
        /// <summary>
        /// A null lAliasId is distinct from an alias id of 0.
        /// </summary>
        public int? lAliasId { get; set; }
    }
}
