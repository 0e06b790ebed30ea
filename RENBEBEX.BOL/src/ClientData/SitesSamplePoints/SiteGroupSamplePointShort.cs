/*
 * Represents a sample point row for listings, with site names, type text and deletion fields. It
 * is built either from a fast sample-point list row or from a full get-sample-point result. The
 * fast-list constructor fills only the ID, the names and the site names and leaves every other
 * property null. The full constructor copies every column and also derives a text form of the
 * update time. Date_Deleted, sDate_Deleted and sKey are set by neither constructor.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SiteGroupSamplePointShort
    {
        public int? lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int? lSiteID { get; set; }
        public int? lUpdateUserID { get; set; }
        public string sUpdateUser { get; set; }
        public DateTime? dtUpdate { get; set; }
        public string stUpdate { get; set; }
        public int? lOrder { get; set; }
        public double? dMainLocX { get; set; }
        public double? dMainLocY { get; set; }
        public double? dMainLocZ { get; set; }
        public double? dSecLocX { get; set; }
        public double? dSecLocY { get; set; }
        public double? dSecLocZ { get; set; }
        public int? lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// Also int? here: it is null after the fast-list constructor and 1 or 0 after the full
        /// one.
        /// </summary>
        public int? bDeleted { get; set; }
        public int? lResultSPTID { get; set; }
        public bool? bPreset { get; set; }
        public int? lContactID { get; set; }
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

        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
        public string sSamplePointType { get; set; }
        public DateTime? Date_Deleted { get; set; }
        public string sDate_Deleted { get; set; }
        public string sKey { get; set; }

        /// <summary>
        /// Only five properties are copied, so bDeleted, lStatusID, the coordinates and all the
        /// other fields stay null on objects built this way.
        /// </summary>
        public SiteGroupSamplePointShort(sp_ListSamplePointFast_Result pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            sSiteShortName = pItem.sSiteShortName;
            sSiteLongName = pItem.sSiteLongName;
        }

        /// <summary>
        /// Copies every column of the full result, including the update user's name and the sample
        /// point type text that the fast-list constructor leaves null.
        /// </summary>
        public SiteGroupSamplePointShort(SprocResults.SamplePoints.GetSamplePointResult pItem)
        {
            lSamplePointID = pItem.lSamplePointID;
            sLongName = pItem.sLongName;
            sShortName = pItem.sShortName;
            lSiteID = pItem.lSiteID;
            lUpdateUserID = pItem.lUpdateUserID;
            sUpdateUser = pItem.sUpdateUser;
            dtUpdate = pItem.dtUpdate;
            // The cast keeps the type DateTime?, so stUpdate is never null: a missing date gives
            // an empty string, and a present one gives its current-culture text.
            var dtUpdateCast = (DateTime?)dtUpdate;
            stUpdate = dtUpdateCast.ToString();
            lOrder = pItem.lOrder;
            dMainLocX = pItem.dMainLocX;
            dMainLocY = pItem.dMainLocY;
            dMainLocZ = pItem.dMainLocZ;
            dSecLocX = pItem.dSecLocX;
            dSecLocY = pItem.dSecLocY;
            dSecLocZ = pItem.dSecLocZ;
            lSamplePointTypeID = pItem.lSamplePointTypeID;
            sComment = pItem.sComment;
            // A null or false deleted flag gives 0, and true gives 1.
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
            // A null status stays null; any other value goes through Convert.ToInt32, which throws
            // OverflowException if it does not fit an int.
            lStatusID = pItem.lStatusID == null ? (int?)null : Convert.ToInt32(pItem.lStatusID);
            sSiteShortName = pItem.sSiteShortName;
            sSiteLongName = pItem.sSiteLongName;
            // Only this constructor sets sSamplePointType.
            sSamplePointType = pItem.sSamplePointType;
        }
    }
}
