/*
 * Plain values; lSuiteId, lUpdateUserId and bDeleted are non-nullable, while dtUpdate,
 * lSampleTypeId and lStatusId can be null, so null there means no value.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class VariableSuiteListResult
    {
        public int lSuiteId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserId { get; set; }
        public Nullable<DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lSampleTypeId { get; set; }
        public Nullable<byte> lStatusId { get; set; }
    }
}
