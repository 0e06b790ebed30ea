/*
 * Suite id and long name. Here the id always holds a value.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_GroupSuite_ListFree_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
    }
}
