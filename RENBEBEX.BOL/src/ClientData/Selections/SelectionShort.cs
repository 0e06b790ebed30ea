/*
 * Holds a stored selection's ID and name. They are either set to 0 and an empty string, or copied
 * from one row of the stored-selection list result.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Selections
{
    public class SelectionShort
    {
        public int? lSelectionID { get; set; }
        public string sSelectionStoreName { get; set; }

        public SelectionShort()
        {
            lSelectionID = 0;
            sSelectionStoreName = "";
        }

        public SelectionShort(sp_ListSelectionStored_Result pItem)
        {
            lSelectionID = pItem.lSelectionID;
            sSelectionStoreName = pItem.sSelectionStoreName;
        }
    }
}
