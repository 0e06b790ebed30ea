/*
 * A site record. It holds identifier and names, optional X/Y/Z location, client text, a required
 * contact identifier, optional primary and tertiary contact identifiers, update time and user,
 * comment and deletion flag, postal and contact text, a permit number, five user-defined strings,
 * and optional status and special-code identifiers.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSites_Result
    {
        public int lSiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        /// <summary>
        /// Each location axis is nullable, so a site may have a partial or no location.
        /// </summary>
        public Nullable<double> dLocX { get; set; }
        public Nullable<double> dLocY { get; set; }
        public Nullable<double> dLocZ { get; set; }
        public string sClient { get; set; }
        /// <summary>
        /// lContactID is a plain int that defaults to 0, while lPrimaryContactID and
        /// lTertiaryContactID below are nullable and can read null.
        /// </summary>
        public int lContactID { get; set; }
        /// <summary>
        /// Nullable here, unlike the non-nullable update times on group and sample-point records,
        /// so code shared between them must handle both.
        /// </summary>
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        /// <summary>
        /// The address, phone and email fields are free strings with no format checks in this
        /// class.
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
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<int> lPrimaryContactID { get; set; }
        public Nullable<int> lTertiaryContactID { get; set; }
        /// <summary>
        /// Nullable byte, so an absent status is null rather than 0.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lSpecialSiteCodeID { get; set; }
    }
}
