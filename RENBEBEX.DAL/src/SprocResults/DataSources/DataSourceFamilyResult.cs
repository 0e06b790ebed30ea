/*
 * Holds one family group row. lStatusId is a nullable byte here, unlike the non-nullable byte in
 * GetDataSourceFamilyWithStatusResult, so readers must handle null.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class DataSourceFamilyResult
    {
        public int lGroupId { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserId { get; set; }
        public DateTime dtUpdate { get; set; }
        public string? sComment { get; set; }
        public bool bDeleted { get; set; }
        public byte? lStatusId { get; set; }
    }
}
