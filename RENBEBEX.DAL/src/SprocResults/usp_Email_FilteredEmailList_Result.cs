/*
 * Holds an email ID with an object type and ID pair, a creation time, contact, subject and
 * object-name strings, and int status and type IDs.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Email_FilteredEmailList_Result
{
    public int lEmailID { get; set; }
    public int lObjectTypeID { get; set; }
    public int lObjectID { get; set; }
    public DateTime dtCreated { get; set; }
    public string sContacts { get; set; }
    public string sSubject { get; set; }
    public string sObjectName { get; set; }
    public int lStatusID { get; set; }
    public int lTypeID { get; set; }
}
