/*
 * Plain settable values with no logic; dLocX and dLocY are nullable doubles, so a missing
 * coordinate stays null rather than reading as 0.
 */
using System;

namespace RENBEBEX.DAL.Results.Sites
{
    public class DeletedSiteResult
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public int lSiteId { get; set; }
        public string sShortName { get; set; }
        public Nullable<double> dLocX { get; set; }
        public Nullable<double> dLocY { get; set; }
    }
}
