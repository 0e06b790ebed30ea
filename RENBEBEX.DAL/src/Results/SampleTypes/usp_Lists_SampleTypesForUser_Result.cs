/*
 * Holds a sample type id with its name and description; both strings lack initializers and start
 * null.
 */
namespace RENBEBEX.DAL.Results.SampleTypes
{
    public class usp_Lists_SampleTypesForUser_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
    }
}
