/*
 * A site record held in public fields, covering address, location, contacts, status, user-defined
 * text and update details.
 */
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Results.SamplePoints;
using System;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class LegacySite
    {
        public int ID;
        public string sLongName;
        public string sShortName;
        public SiteAddress siteAddress;
        public float? dLocX;
        public float? dLocY;
        public float? dLocZ;
        public string sClient;
        public int? lContactId;
        public DateTime? dtUpdate;
        public string sComment;
        /// <summary>
        /// bDeleted is an int here, not a bool.
        /// </summary>
        public int bDeleted;
        public string sEmail;
        public string sPhone;
        public string sMobile;
        public string sPermitNumber;
        public string sUDF1;
        public string sUDF2;
        public string sUDF3;
        public string sUDF4;
        public string sUDF5;
        public int? lPrimaryContactId;
        public int? lTertiaryContactId;
        public byte? lStatusId;
        public int? lSpecialSiteCodeId;
        public int lUpdateUserId;

        /// <summary>
        /// Leaves every field at its default: null, or zero for ID, bDeleted and lUpdateUserId.
        /// </summary>
        public LegacySite() {}

        /// For script purposes please do not use in new code.
        public LegacySite(Site s) 
        {
            // Only the ID, names, permit number and address come from the Site; every other field
            // keeps its default of null or zero.
            ID = s.lSiteID;
            sLongName = s.sLongName;
            sShortName = s.sShortName;
            sPermitNumber = s.sPermitNumber;
            
            // The address parts are gathered into a new SiteAddress object rather than kept as
            // separate fields.
            siteAddress = new SiteAddress
            {
                Address = s.sAddress,
                Town = s.sTown,
                County = s.sCounty,
                Country = s.sCountry,
                PostCode = s.sPostcode
            };
        }
    }
}
