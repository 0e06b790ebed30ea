/*
 * Minimal id-and-name pair with no behaviour, used to list sources.
 */
namespace RENBEBEX.DAL
{
    public class DataSourcesListResult
    {
        public int lSourceId { get; set; }
        public string sName { get; set; }
    }
}
