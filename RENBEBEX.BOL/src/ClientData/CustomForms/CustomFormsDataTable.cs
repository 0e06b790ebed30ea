/*
 * One row of a custom forms table: title, JSON text, created and updated dates as strings, the
 * check-out user, the last editor, a GUID and an entry id.
 */
namespace RENBEBEX.BOL.ClientData.CustomForms
{
    public class CustomFormsDataTable
    {
        public string title { get; set; }
        public string sJSON { get; set; }
        public string dtUpdated { get; set; }
        public string dtCreated { get; set; }
        public long? lCheckedOutUserID { get; set; }
        public string sCheckedOutUser { get; set; }
        public string sLastEditUser { get; set; }
        public string sGUID { get; set; }
        public int EntryID { get; set; }
    }
}
