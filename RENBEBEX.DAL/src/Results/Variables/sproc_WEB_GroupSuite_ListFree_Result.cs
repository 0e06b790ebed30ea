/*
 * Two plain values; lSuiteID is a non-nullable int, 0 when unset.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class sproc_WEB_GroupSuite_ListFree_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
    }
}
