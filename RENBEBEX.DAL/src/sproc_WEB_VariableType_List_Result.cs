/*
 * Pairs an integer type identifier with its type text, which may be null.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_VariableType_List_Result
    {
        public int lTypeID { get; set; }
        public string sType { get; set; }
    }
}
