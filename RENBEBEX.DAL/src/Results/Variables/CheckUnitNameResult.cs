/*
 * Plain values; unlike the byte status in similar classes, lUnitId and lStatusID are nullable
 * ints, so null and values above 255 are possible.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class CheckUnitNameResult
    {
        public Nullable<int> lUnitId { get; set; }
        public string sName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
}
