/*
 * Plain settable values; dLocX and dLocY are nullable, so null, not 0, marks a missing coordinate.
 */
using System;

namespace RENBEBEX.DAL.Results.Sites
{
    public class GetSiteListResult
    {
        public int lSiteId { get; set; }
        public string sSite { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<double> dLocX { get; set; }
        public Nullable<double> dLocY { get; set; }
    }
}
