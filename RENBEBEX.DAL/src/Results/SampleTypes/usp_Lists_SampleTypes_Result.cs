/*
 * Holds a sample type id with its name and description; both strings may be null.
 */
namespace RENBEBEX.DAL.Results.SampleTypes
{
    public class usp_Lists_SampleTypes_Result
    {
        public int lSampleTypeID { get; set; }
        public string? sSampleType { get; set; }
        public string? sDescription { get; set; }
    }
}
