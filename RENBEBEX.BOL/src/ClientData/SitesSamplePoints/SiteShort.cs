/*
 * Holds a site's ID and name, copied from one row of the paged graph site query result; there is
 * no parameterless constructor.
 */
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SiteShort
    {
        public int? lSiteID { get; set; }
        public string Site { get; set; }

        public SiteShort(
            sproc_WEB_Selection_Data_Paged_ForGraph_SitesFVariable_Result pItem)
        {
            lSiteID = pItem.lSiteID;
            Site = pItem.Site;
        }
    }
}
