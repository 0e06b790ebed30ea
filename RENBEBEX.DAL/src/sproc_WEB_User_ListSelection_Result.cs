/*
 * Pairs a selection identifier with its store name, in the same shape as
 * sproc_WEB_Selection_List_Result.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_User_ListSelection_Result
    {
        public int lSelectionID { get; set; }
        public string sSelectionStoreName { get; set; }
    }
}
