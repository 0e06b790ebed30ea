/*
 * Holds one email list row: ids for the email, its object type and its object, the creation time,
 * contact and subject text, the object name, and int status and type ids. The strings have no
 * initializer, so they are null until set.
 */
namespace RENBEBEX.DAL.Results.Emails;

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
