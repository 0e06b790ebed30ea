/*
 * Three plain settable values; the id defaults to 0 and both strings to null.
 */
namespace RENBEBEX.DAL.Results.Thresholds
{
    public class ThresholdDataQualifierResult
    {
        public int lDataQualifierID { get; set; }
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
    }
}
