/*
 * A full sample-point record whose property list matches
 * sp_ListSamplePointByGroupUnselected_Result and sp_ListSamplePointBySite_Result one for one. It
 * holds identity, site, order, main and secondary coordinates, type, audit and deletion fields,
 * fifteen user-defined strings, projection and datum, key and status flags, and denormalised site
 * and type text. It has no behaviour, so consumers carry every null and default check themselves.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sp_ListSamplePointBySiteUnselectedInGroup_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        /// <summary>
        /// Plain int, so an unset order reads 0 and sorts before any positive order value.
        /// </summary>
        public int lOrder { get; set; }
        /// <summary>
        /// Main and secondary coordinates are each nullable per axis; a point may, for example,
        /// have X and Y but a null Z.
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
        /// <summary>
        /// Nullable references lResultSPTID and lContactID read null when absent, whereas
        /// lSamplePointTypeID and lSiteID always hold a number.
        /// </summary>
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        /// <summary>
        /// Projection and datum are free text placed between sUDF5 and sUDF6; no format is enforced
        /// here.
        /// </summary>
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
        public Nullable<bool> bKey { get; set; }
        /// <summary>
        /// Nullable byte, so an absent status is null rather than 0.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Display text for the site and type is stored beside the numeric identifiers and is not
        /// checked against them.
        /// </summary>
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
        public string sSamplePointType { get; set; }
    }
}
