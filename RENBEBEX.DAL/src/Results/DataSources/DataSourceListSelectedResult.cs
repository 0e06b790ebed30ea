/*
 * Holds a selected data source's id, name, update time, comment and an optional order.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class DataSourceListSelectedResult
{
    public int lSourceID { get; set; }
    public string sName { get; set; }
    public DateTime? dtUpdate { get; set; }
    public string sComment { get; set; }
    /// <summary>
    /// Declared as long? rather than int, so the order may be null or wider than int.
    /// </summary>
    public long? lDataSourceOrder { get; set; }
}
