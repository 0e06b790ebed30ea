/*
 * Pairs a source family id with a long name that is null until set.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class DataSourceFamilyListResult
{
    public int lSourceFamilyId { get; set; }
    public string sLongName { get; set; }
}
