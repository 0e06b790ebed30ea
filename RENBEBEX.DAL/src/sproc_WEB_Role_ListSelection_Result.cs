/*
 * Holds just a selection's ID and stored name, with no access columns.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_Role_ListSelection_Result
    {
        public int lSelectionID { get; set; } // lSelectionID
        public string sSelectionStoreName { get; set; } // sSelectionStoreName
    }
}
