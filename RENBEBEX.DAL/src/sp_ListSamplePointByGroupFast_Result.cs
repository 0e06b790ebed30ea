/*
 * A compact sample-point record with an identifier, point names, the owning site's names and an
 * optional main X/Y location. It carries none of the audit, type or user-defined fields of the
 * fuller sample-point records.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sp_ListSamplePointByGroupFast_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
        /// <summary>
        /// Both coordinates are nullable, so a point without a location reads null/null rather than
        /// 0,0, and callers must check HasValue before using them.
        /// </summary>
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
    }
}
