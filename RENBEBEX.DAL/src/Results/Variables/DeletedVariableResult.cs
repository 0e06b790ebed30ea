/*
 * Plain settable values; lVariableId defaults to 0, and dPhysicalMin and dPhysicalMax are
 * nullable, so null, not 0, marks a missing limit.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class DeletedVariableResult
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public int lVariableId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public string sColour { get; set; }
        public string sUnit { get; set; }
    }
}
