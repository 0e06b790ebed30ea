/*
 * Reduces a fast contact list row to its identifier and display name.
 */
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints;
public class ContactShort
{
    //sp_ListContactFast_Result
    public ContactShort(sp_ListContactFast_Result pItem)
    {
        lContactID = pItem.lContactID;
        sContact = pItem.sContact;
    }
    public int lContactID { get; set; }
    public string sContact { get; set; }
}
