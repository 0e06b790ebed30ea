/*
 * A full sample-point record with the same fields as the other full sample-point classes, up to
 * lStatusID. It has no site or type display text and adds a trailing nullable lSelectionOrder.
 * Code moving values between this and the other sample-point classes must drop or supply those
 * differing members.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_Selection_GetSamplePoints_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        /// <summary>
        /// lOrder is a non-nullable int that defaults to 0, separate from the nullable
        /// lSelectionOrder at the end.
        /// </summary>
        public int lOrder { get; set; }
        /// <summary>
        /// Every coordinate axis is independently nullable, so a missing X does not imply a missing
        /// Y.
        /// </summary>
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        public int lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        /// <summary>
        /// Fifteen free-text user-defined fields, with sProjection and sDatum declared between
        /// sUDF5 and sUDF6.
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
        /// <summary>
        /// Nullable bool: true, false or null for not set.
        /// </summary>
        public Nullable<bool> bKey { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Nullable, so records with no position read null, and sorting on it must decide where
        /// nulls fall.
        /// </summary>
        public Nullable<int> lSelectionOrder { get; set; }
    }
}
