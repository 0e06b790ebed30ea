/*
 * Pairs a sample id with its reference string; the string may be null.
 */
namespace RENBEBEX.DAL.Results.SampleReferences
{
    public class SampleRefResult
    {
        public int lSampleId { get; set; }
        public string? sSampleRef { get; set; }
    }
}
