/*
 * Holds one family group id and its long name.
 */
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class DataSourceFamilyListResult
    {
        public int lGroupId { get; set; }
        public string sLongName { get; set; }
    }
}
