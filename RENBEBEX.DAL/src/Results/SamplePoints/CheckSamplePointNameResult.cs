/*
 * Holds one sample point's id, long and short names and deleted flag, plus an optional status byte
 * and optional alias flag, with no logic.
 */
using System;

namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class CheckSamplePointNameResult
    {
        public int lSamplePointID { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
}
