/*
 * Pairs a source family id with a source id.
 */
namespace RENBEBEX.DAL.Results.DataSources
{
    public class DataSourceFamilyDataSourcesForUserWithStatus
    {
        public int lSourceFamilyId { get; set; }

        public int lSourceId { get; set; }
    }
}
