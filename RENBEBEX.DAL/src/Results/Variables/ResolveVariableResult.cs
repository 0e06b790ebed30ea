/*
 * Plain values; lStatusId and lAliasId are nullable, so null stays apart from 0, while bDeleted
 * defaults to false.
 */
using System;

namespace RENBEBEX.DAL.Results.Variables
{
    public class ResolveVariableResult
    {
        public int lVariableId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusId { get; set; }
        public Nullable<int> lAliasId { get; set; }
    }
}
