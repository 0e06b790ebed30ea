/*
 * Pairs a source id with a name that is null until set.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class DataSourcesListResult
{
    public int lSourceId { get; set; }
    public string sName { get; set; }
}
