/*
 * Row from an email search: the email id, the object type and object it belongs to, the creation
 * time, contacts, subject and status id.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class FilteredEmailResult
    {
        public int lEmailID { get; set; }
        public int lObjectTypeID { get; set; }
        public int lObjectID { get; set; }
        public DateTime dtCreated { get; set; }
        public string sContacts { get; set; }
        public string sSubject { get; set; }
        public int lStatusID { get; set; }
    }
}
