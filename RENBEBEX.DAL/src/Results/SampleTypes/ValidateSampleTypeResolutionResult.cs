/*
 * Holds a sample type lookup outcome: id, name, int deleted marker, and nullable status and alias
 * ids.
 */
namespace RENBEBEX.DAL.Results.SampleTypes
{
    public class ValidateSampleTypeResolutionResult
    {
        public int lSampleTypeId { get; set; }
        public string? sName { get; set; }
        /// <summary>
        /// bDeleted is an int here, unlike the bool used in the site and sample point equivalents.
        /// </summary>
        public int bDeleted { get; set; }
        public int? lStatusId { get; set; }
        public int? lAliasId { get; set; }
    }
}
