/*
 * Plain settable values with no logic; lStatusID and bAlias are nullable, so null stays distinct
 * from a value, unlike bDeleted, which defaults to false.
 */
using System;

namespace RENBEBEX.DAL.Results.Sites
{
    public class CheckSiteNameResult
    {
        public int lSiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
}
