/*
 * Maps one contact row, with name, postal address, phone and email fields, as plain properties
 * that have no navigation to other entities.
 */
namespace MPServiceCommon
{
    using System;
    
    public class tblContact
    {
        public int lContactID { get; set; }
        public string sContact { get; set; }
        public string sAddress { get; set; }
        public string sTown { get; set; }
        public string sCounty { get; set; }
        public string sCountry { get; set; }
        public string sPostCode { get; set; }
        public string sEmail { get; set; }
        public string sPhone { get; set; }
        public string sMobile { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is an int here, not a bool as in tblEmailRule, so code that tests it must
        /// compare against a number.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public byte lStatusID { get; set; }
    }
}
