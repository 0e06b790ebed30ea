/*
 * Maps database result rows for site groups, sites, sample point types and linked files or
 * documents into plain objects for the client. Each type has one constructor per procedure result
 * it can be built from. Each constructor copies only the columns that result has, so which members
 * are filled depends on which constructor built the object. Deletion flags that arrive as nullable
 * booleans are turned into 0 or 1. Nullable dates that must also be shown are copied a second time
 * as preformatted strings.
 */
using System;


namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    /// <summary>
    /// The four constructors fill different subsets of members. lPictureID gets the picture ID from
    /// link results and the document ID from the two document results, so its meaning depends on
    /// the source.
    /// </summary>
    public class SiteGroupSamplePointLinkedObjectsShort
    {
        public int? lPictureID { get; set; }
        public string sDescription { get; set; }
        public string sFileName { get; set; }
        public double? dX_TL { get; set; }
        public double? dY_TL { get; set; }
        public double? dZ { get; set; }
        public double? dX_BR { get; set; }
        public double? dY_BR { get; set; }
        public string sAuthor { get; set; }
        public DateTime? dtDate { get; set; }
        public int? bDeleted { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        public string sFileDisplay { get; set; }
        public int? CategoryId { get; set; }
        public int? lStatusID { get; set; }
        public int? lEmbeddedFileID { get; set; }
        /// <summary>
        /// No constructor here sets lObjectID, FileSize or SPShortName, so they stay null unless
        /// assigned afterwards.
        /// </summary>
        public int? lObjectID { get; set; }
        public string sUpdateUser { get; set; }
        public string sMD5 { get; set; }
        public Double? FileSize { get; set; }
        public string SPShortName { get; set; }
        public byte[] oFile { get; set; }
        /// <summary>
        /// Copies only the ID and description; all other members stay null.
        /// </summary>
        public SiteGroupSamplePointLinkedObjectsShort(DAL.usp_Links_GetLinksForObject_Result pItem)
        {
            this.lPictureID = pItem.lPictureID;
            this.sDescription = pItem.sDescription;
        }

        /// <summary>
        /// Copies the document ID into lPictureID, plus the description and embedded file ID.
        /// </summary>
        public SiteGroupSamplePointLinkedObjectsShort(DAL.usp_Document_ListForObjectExtended_Result pItem)
        {
            this.lPictureID = pItem.lDocumentId;
            this.sDescription = pItem.sDescription;
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
        }

        /// <summary>
        /// Copies the full document row, and is the only constructor that sets file name,
        /// coordinates, author, date and status.
        /// </summary>
        public SiteGroupSamplePointLinkedObjectsShort(DAL.usp_Document_Load_Result pItem)
        {
            this.lPictureID = pItem.lDocumentId;
            this.sDescription = pItem.sDescription;
            this.sFileName = pItem.sFileName;
            this.dX_TL = pItem.dX_TL;
            this.dY_TL = pItem.dY_TL;
            this.dZ = pItem.dZ;
            this.dX_BR = pItem.dX_BR;
            this.dY_BR = pItem.dY_BR;
            this.sAuthor = pItem.sAuthor;
            this.dtDate = pItem.dtDate;
            // A nullable bool becomes 0 or 1. True gives 1, while both false and null give 0, so
            // the result is never null.
            this.bDeleted = pItem.bDeleted == true ? 1 : 0;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.sFileDisplay = pItem.sFileDisplay;
            this.CategoryId = pItem.CategoryId;
            // The cast to int? keeps a null status as null and converts any other value to int.
            this.lStatusID = (int?)pItem.lStatusID;
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            this.sUpdateUser = pItem.sUpdateUser;
            this.sMD5 = pItem.sMD5;
        }

        /// <summary>
        /// Sets the embedded file's ID, updating user, raw bytes and MD5. lPictureID and the
        /// descriptive members stay null.
        /// </summary>
        public SiteGroupSamplePointLinkedObjectsShort(DAL.usp_EmbeddedFile_Load_Result pItem)
        {
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.oFile = pItem.oFile;
            this.lEmbeddedFileID = pItem.lEmbeddedFileID;
            this.sMD5 = pItem.sMD5;
        }
    }

    public class SiteGroupSamplePointTypeShort
    {
        public int? lSamplePointTypeID { get; set; }
        public string sSamplePointType { get; set; }
        public int? bDeleted { get; set; }
        public int? bViewLog { get; set; }

        public SiteGroupSamplePointTypeShort(DAL.sp_ListSamplePointType_Result pItem)
        {
            this.lSamplePointTypeID = pItem.lSamplePointTypeID;
            this.sSamplePointType = pItem.sSamplePointType;
            this.bDeleted = pItem.bDeleted;
            // Convert.ToInt32 always gives an int, with a null value becoming 0. The invariant
            // culture only matters if the value is a string.
            this.bViewLog = Convert.ToInt32(pItem.bViewLog, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Three constructors. The list and load results fill the group's own columns, while the
    /// deleted-items result fills only the deletion date, key and long name.
    /// </summary>
    public class SiteGroupShort
    {
        public int? lSiteGroupID { get; set; }
        public string sSiteGroup { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        public Boolean? bDeleted { get; set; }
        public int lStatusID { get; set; }
        public string sUpdateUser { get; set; }
        public string sUpdate { get; set; }
        public int? lContactID { get; set; }
        public DateTime? Date_Deleted { get; set; }
        public string sDate_Deleted { get; set; }
        public string sKey { get; set; }
        public string sLongName { get; set; }

        public SiteGroupShort(DAL.usp_SiteGroup_List_Result pItem)
        {
            this.lSiteGroupID = pItem.lSiteGroupID;
            this.sSiteGroup = pItem.sSiteGroup;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.bDeleted = pItem.bDeleted;
            // lStatusID is not nullable, so a null status column arrives as 0.
            this.lStatusID = pItem.lStatusID.GetValueOrDefault(); //These should always be set
            this.sUpdateUser = ""; //Not returned
            this.sUpdate = ""; //Not returned
        }

        public SiteGroupShort(DAL.usp_SiteGroup_Load_Result pItem)
        {
            this.lSiteGroupID = pItem.lSiteGroupID;
            this.sSiteGroup = pItem.sSiteGroup;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.bDeleted = pItem.bDeleted;
            this.lStatusID = pItem.lStatusID.GetValueOrDefault(); //These should always be set
            this.sUpdateUser = pItem.sUpdateUser;
            // ToLocalTime treats a value whose Kind is Unspecified as UTC and shifts it to the
            // server's time zone. Convert.ToString then formats it in the current culture, so the
            // text depends on machine settings.
            this.sUpdate = Convert.ToString(pItem.dtUpdate.ToLocalTime());
            this.lContactID = pItem.lContactID;
        }

        public SiteGroupShort(DAL.usp_SiteGroup_ListDeleted_Result pItem)
        {
            this.Date_Deleted = pItem.Date_Deleted;
            // ToString on an empty nullable date returns "" and not null; otherwise it uses
            // current-culture formatting.
            this.sDate_Deleted = this.Date_Deleted.ToString();
            this.sKey = pItem.sKey;
            this.sLongName = pItem.Name;
        }
    }

    public class SiteGroupSiteAllShort
    {
        public int? lSiteID { get; set; }
        public string Site { get; set; }
        public string sLongName { get; set; }
        public DateTime? Date_Deleted { get; set; }
        public string sDate_Deleted { get; set; }
        public string sKey { get; set; }

        public SiteGroupSiteAllShort(DAL.sp_ListSites_Result pItem)
        {
            this.lSiteID = pItem.lSiteID;
            // The long name goes into Site, not into sLongName, which only the deleted-items
            // constructor fills.
            this.Site = pItem.sLongName;
        }

        public SiteGroupSiteAllShort(DAL.usp_Site_ListDeleted_Result pItem)
        {
            this.Date_Deleted = pItem.Date_Deleted;
            // As with site groups, a null deletion date gives an empty string here.
            this.sDate_Deleted = this.Date_Deleted.ToString();
            this.sKey = pItem.sKey;
            this.sLongName = pItem.Name;
        }

        public SiteGroupSiteAllShort()
        {
        }
    }

    public class SiteGroupSiteBig
    {
        public int? lSiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Double? dLocX { get; set; }
        public Double? dLocY { get; set; }
        public Double? dLocZ { get; set; }
        public string sClient { get; set; }
        public int? lContactID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lUpdateUserID { get; set; }
        public string sComment { get; set; }
        public int? bDeleted { get; set; }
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
        public int? lPrimaryContactID { get; set; }
        public int? lTertiaryContactID { get; set; }
        public int? lStatusID { get; set; }
        public string sUpdateUser { get; set; }

        /// <summary>
        /// Copies the whole site row. The parameterless constructor leaves every member null.
        /// </summary>
        public SiteGroupSiteBig(DAL.sp_LoadSite_Result pItem)
        {
            this.lSiteID = pItem.lSiteID;
            this.sLongName = pItem.sLongName;
            this.sShortName = pItem.sShortName;
            this.dLocX = pItem.dLocX;
            this.dLocY = pItem.dLocY;
            this.dLocZ = pItem.dLocZ;
            this.sClient = pItem.sClient;
            this.lContactID = pItem.lContactID;
            this.dtUpdate = pItem.dtUpdate;
            this.lUpdateUserID = pItem.lUpdateUserID;
            this.sComment = pItem.sComment;
            // True gives 1, while false and null both give 0.
            this.bDeleted = pItem.bDeleted == true ? 1 : 0;
            this.sAddress = pItem.sAddress;
            this.sTown = pItem.sTown;
            this.sCounty = pItem.sCounty;
            this.sCountry = pItem.sCountry;
            this.sPostcode = pItem.sPostcode;
            this.sEmail = pItem.sEmail;
            this.sPhone = pItem.sPhone;
            this.sMobile = pItem.sMobile;
            this.sPermitNumber = pItem.sPermitNumber;
            this.sUDF1 = pItem.sUDF1;
            this.sUDF2 = pItem.sUDF2;
            this.sUDF3 = pItem.sUDF3;
            this.sUDF4 = pItem.sUDF4;
            this.sUDF5 = pItem.sUDF5;
            this.lPrimaryContactID = pItem.lPrimaryContactID;
            this.lTertiaryContactID = pItem.lTertiaryContactID;
            // A null status stays null; any other value is converted to int.
            this.lStatusID = (int?)pItem.lStatusID;
            this.sUpdateUser = pItem.sUpdateUser;
        }

        public SiteGroupSiteBig()
        {
        }
    }

    public class SiteGroupSiteShort
    {
        public int? lSiteID { get; set; }
        public string Site { get; set; }

        /// <summary>
        /// Both constructors map the same two columns, sSite into Site, from the selected-sites and
        /// unselected-sites results.
        /// </summary>
        public SiteGroupSiteShort(DAL.usp_SiteGroup_ListSites_Result pItem)
        {
            this.lSiteID = pItem.lSiteID;
            this.Site = pItem.sSite;
        }

        public SiteGroupSiteShort(DAL.usp_SiteGroup_ListSitesUnselected_Result pItem)
        {
            this.lSiteID = pItem.lSiteID;
            this.Site = pItem.sSite;
        }
    }

    /// <summary>
    /// Uses public fields. Its coordinates are float? while SiteGroupSiteBig uses double?, so
    /// copying from one to the other narrows and can lose precision.
    /// </summary>
    public class Site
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

        public Site()
        {

        }

        /// <summary>
        /// Fills only ID, names and address; every other field keeps its default, for example
        /// bDeleted and lUpdateUserId at 0.
        /// </summary>
        public Site(DAL.tblSite s)
        {
            this.ID = s.lSiteID;
            this.sLongName = s.sLongName;
            this.sShortName = s.sShortName;
            // A new SiteAddress is built even when every address column is null, so siteAddress is
            // never null after this constructor. It does stay null after the parameterless one.
            this.siteAddress = new SiteAddress()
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
