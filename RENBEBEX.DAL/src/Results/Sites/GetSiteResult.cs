/*
 * Holds a full site record: id and names, an optional three-axis location, client and contact
 * links, update details, comment and deleted flag, postal and contact details, permit number, five
 * numbered free strings, optional extra contacts, status and a special code id.
 */
using System;

namespace RENBEBEX.DAL.Results.Sites
{
    public class GetSiteResult
    {
        public int lSiteID { get; set; }
        /// <summary>
        /// The strings here have no nullable annotation and no initializer, so every one of them is
        /// null until set.
        /// </summary>
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<double> dLocX { get; set; }
        public Nullable<double> dLocY { get; set; }
        public Nullable<double> dLocZ { get; set; }
        public string sClient { get; set; }
        /// <summary>
        /// lContactID is a required int, while the primary and tertiary contact ids further down
        /// are nullable.
        /// </summary>
        public int lContactID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// Address, town, county, country and postcode are separate free strings with no format
        /// checks.
        /// </summary>
        public string sAddress { get; set; }
        public string sTown { get; set; }
        public string sCounty { get; set; }
        public string sCountry { get; set; }
        public string sPostcode { get; set; }
        public string sEmail { get; set; }
        public string sPhone { get; set; }
        public string sMobile { get; set; }
        public string sPermitNumber { get; set; }
        /// <summary>
        /// sUDF1 to sUDF5 carry no rules in this class.
        /// </summary>
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<int> lPrimaryContactID { get; set; }
        public Nullable<int> lTertiaryContactID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lSpecialSiteCodeID { get; set; }
    }
}
