/*
 * Plain values; lStatusID is a nullable byte, null or 0 to 255, and bAlias is nullable, unlike
 * bDeleted, which defaults to false.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class VariableCheckNameResult
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
}
