/*
 * Plain values; dtUpdate is a non-nullable DateTime, so unset it reads DateTime.MinValue, while
 * lUpdateUserId may be null.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class UnitResult
    {
        public int lUnitID { get; set; }
        public string sUnit { get; set; }
        public Nullable<int> lUpdateUserId { get; set; }
        public DateTime dtUpdate { get; set; }
        public bool bDeleted { get; set; }
    }
}
