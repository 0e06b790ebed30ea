/*
 * Suite id and long name. Unlike the free-list shape, the id here is nullable and may be empty.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_GroupSuite_List_Result
    {
        public int? lSuiteID { get; set; }
        public string sLongName { get; set; }
    }
}
