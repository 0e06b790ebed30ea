/*
 * Represents one sample point with its site names, coordinates, user-defined text fields and
 * flags. It is built either empty or from a row of one of three threshold-related sample point
 * queries. Each of the three constructors copies the same columns in the same way and differs only
 * in the result type it reads. Two columns are normalised on the way in: the nullable deleted flag
 * becomes an int 1 or 0, and the status ID is converted to a nullable int.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SamplePoint
    {
        /// <summary>
        /// Every property is settable and most are nullable, so a value copied from a query row
        /// keeps its null rather than turning into zero or false.
        /// </summary>
        public int? lSamplePointID { get; set; }
        /// <summary>
        /// Neither this nor sSamplePointLongName is assigned by any constructor below; both stay
        /// null until a caller sets them.
        /// </summary>
        public string sDisplayName { get; set; }
        public string sSamplePointLongName { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int? lSiteID { get; set; }
        public int? lUpdateUserID { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int? lOrder { get; set; }
        /// <summary>
        /// The main and secondary X, Y and Z locations are copied unchanged from the query row, and
        /// each may be null on its own.
        /// </summary>
        public double? dMainLocX { get; set; }
        public double? dMainLocY { get; set; }
        public double? dMainLocZ { get; set; }
        public double? dSecLocX { get; set; }
        public double? dSecLocY { get; set; }
        public double? dSecLocZ { get; set; }
        public int? lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Held as int? rather than bool; the constructors store 1 for deleted and 0 otherwise,
        /// never null.
        /// </summary>
        public int? bDeleted { get; set; }
        public int? lResultSPTID { get; set; }
        public bool? bPreset { get; set; }
        public int? lContactID { get; set; }
        /// <summary>
        /// sUDF1 to sUDF15 are free-text columns copied one to one without trimming or checks.
        /// </summary>
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public string sProjection { get; set; }
        public string sDatum { get; set; }
        public string sUDF6 { get; set; }
        public string sUDF7 { get; set; }
        public string sUDF8 { get; set; }
        public string sUDF9 { get; set; }
        public string sUDF10 { get; set; }
        public string sUDF11 { get; set; }
        public string sUDF12 { get; set; }
        public string sUDF13 { get; set; }
        public string sUDF14 { get; set; }
        public string sUDF15 { get; set; }
        public bool? bKey { get; set; }
        public int? lStatusID { get; set; }

        /// <summary>
        /// The site short and long names come with the query row, so a caller can show the site
        /// without a separate lookup by lSiteID.
        /// </summary>
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }

        /// <summary>
        /// Leaves every property at its default, which is null for all of them, for callers that
        /// fill the object themselves.
        /// </summary>
        public SamplePoint()
        {

        }

        /// <summary>
        /// Builds the sample point from a row of the by-threshold query and copies each column to
        /// the property of the same name.
        /// </summary>
        public SamplePoint(sp_ListSamplePointByThreshold_Result pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lSiteID = pItem.lSiteID;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            lOrder = pItem.lOrder;
            dMainLocX = pItem.dMainLocX;
            dMainLocY = pItem.dMainLocY;
            dMainLocZ = pItem.dMainLocZ;
            dSecLocX = pItem.dSecLocX;
            dSecLocY = pItem.dSecLocY;
            dSecLocZ = pItem.dSecLocZ;
            lSamplePointTypeID = pItem.lSamplePointTypeID;
            sComment = pItem.sComment;
            // A null flag and a false flag both give 0, and only true gives 1 (null → 0, true →
            // 1), so this int? never ends up null.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lResultSPTID = pItem.lResultSPTID;
            bPreset = pItem.bPreset;
            lContactID = pItem.lContactID;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            sProjection = pItem.sProjection;
            sDatum = pItem.sDatum;
            sUDF6 = pItem.sUDF6;
            sUDF7 = pItem.sUDF7;
            sUDF8 = pItem.sUDF8;
            sUDF9 = pItem.sUDF9;
            sUDF10 = pItem.sUDF10;
            sUDF11 = pItem.sUDF11;
            sUDF12 = pItem.sUDF12;
            sUDF13 = pItem.sUDF13;
            sUDF14 = pItem.sUDF14;
            sUDF15 = pItem.sUDF15;
            bKey = pItem.bKey;
            // A null status stays null; otherwise Convert.ToInt32 converts it, so a stored 2
            // becomes 2, and a value outside the int range would throw OverflowException.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sSiteShortName = pItem.sSiteShortName;
            sSiteLongName = pItem.sSiteLongName;
        }

        /// <summary>
        /// Same copying as the by-threshold constructor, reading from a row of the
        /// by-threshold-rule query instead.
        /// </summary>
        public SamplePoint(sp_ListSamplePointByThresholdRule_Result pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lSiteID = pItem.lSiteID;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            lOrder = pItem.lOrder;
            dMainLocX = pItem.dMainLocX;
            dMainLocY = pItem.dMainLocY;
            dMainLocZ = pItem.dMainLocZ;
            dSecLocX = pItem.dSecLocX;
            dSecLocY = pItem.dSecLocY;
            dSecLocZ = pItem.dSecLocZ;
            lSamplePointTypeID = pItem.lSamplePointTypeID;
            sComment = pItem.sComment;
            // Same mapping as above: only true gives 1, while null and false give 0.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lResultSPTID = pItem.lResultSPTID;
            bPreset = pItem.bPreset;
            lContactID = pItem.lContactID;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            sProjection = pItem.sProjection;
            sDatum = pItem.sDatum;
            sUDF6 = pItem.sUDF6;
            sUDF7 = pItem.sUDF7;
            sUDF8 = pItem.sUDF8;
            sUDF9 = pItem.sUDF9;
            sUDF10 = pItem.sUDF10;
            sUDF11 = pItem.sUDF11;
            sUDF12 = pItem.sUDF12;
            sUDF13 = pItem.sUDF13;
            sUDF14 = pItem.sUDF14;
            sUDF15 = pItem.sUDF15;
            bKey = pItem.bKey;
            // Null stays null; any other status is converted to int as above.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sSiteShortName = pItem.sSiteShortName;
            sSiteLongName = pItem.sSiteLongName;
        }

        /// <summary>
        /// Same copying again, this time from a row of the by-threshold-unselected query.
        /// </summary>
        public SamplePoint(sp_ListSamplePointByThresholdUnselected_Result pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lSiteID = pItem.lSiteID;
            lUpdateUserID = pItem.lUpdateUserID;
            dtUpdate = pItem.dtUpdate;
            lOrder = pItem.lOrder;
            dMainLocX = pItem.dMainLocX;
            dMainLocY = pItem.dMainLocY;
            dMainLocZ = pItem.dMainLocZ;
            dSecLocX = pItem.dSecLocX;
            dSecLocY = pItem.dSecLocY;
            dSecLocZ = pItem.dSecLocZ;
            lSamplePointTypeID = pItem.lSamplePointTypeID;
            sComment = pItem.sComment;
            // The deleted flag collapses to 1 or 0, as in the other constructors.
            bDeleted = pItem.bDeleted == true ? 1 : 0;
            lResultSPTID = pItem.lResultSPTID;
            bPreset = pItem.bPreset;
            lContactID = pItem.lContactID;
            sUDF1 = pItem.sUDF1;
            sUDF2 = pItem.sUDF2;
            sUDF3 = pItem.sUDF3;
            sUDF4 = pItem.sUDF4;
            sUDF5 = pItem.sUDF5;
            sProjection = pItem.sProjection;
            sDatum = pItem.sDatum;
            sUDF6 = pItem.sUDF6;
            sUDF7 = pItem.sUDF7;
            sUDF8 = pItem.sUDF8;
            sUDF9 = pItem.sUDF9;
            sUDF10 = pItem.sUDF10;
            sUDF11 = pItem.sUDF11;
            sUDF12 = pItem.sUDF12;
            sUDF13 = pItem.sUDF13;
            sUDF14 = pItem.sUDF14;
            sUDF15 = pItem.sUDF15;
            bKey = pItem.bKey;
            // The status ID is converted the same way, and null is kept as null.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sSiteShortName = pItem.sSiteShortName;
            sSiteLongName = pItem.sSiteLongName;
        }
    }
}
