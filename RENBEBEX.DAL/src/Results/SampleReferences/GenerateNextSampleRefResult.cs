/*
 * Carries a single nullable string, sNewSampleRef, with no other state.
 */
namespace RENBEBEX.DAL.Results.SampleReferences
{
    public class GenerateNextSampleRefResult
    {
        public string? sNewSampleRef { get; set; }
    }
}
