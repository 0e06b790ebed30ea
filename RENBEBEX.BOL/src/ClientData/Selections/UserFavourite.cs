/*
 * Plain settable record for one favourite selection: database and selection IDs and names, display
 * settings such as background colour, icon and width text, and whether the user has access.
 */
namespace RENBEBEX.BOL.ClientData.Selections
{
    public class UserFavourite
    {
        public int lDatabaseID { get; set; }
        public int lSelectionID { get; set; }
        public string sBackgroundColor { get; set; }
        public string sDatabaseName { get; set; }
        public string sDescription { get; set; }
        public string sIcon { get; set; }
        public string sSelectionDisplayName { get; set; }
        public string sWidth { get; set; }
        public bool HasAccessTo { get; set; }
    }
}
