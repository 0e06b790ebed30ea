/*
 * Pairs a group identifier with its long name, which may be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Group_List_Result
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
    }
}
