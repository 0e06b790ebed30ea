/*
 * Holds one sample point's ID with its long and short names, both plain strings that may be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Selection_Data_Paged_ForGraph_SamplePointsFSitesFVariable_Result
    {
        public int lSamplePointID { get; set; } // lSamplePointID
        public string sSamplePointLongName { get; set; } // sSamplePointLongName
        public string sSamplePointShortName { get; set; } // sSamplePointShortName
    }
}
