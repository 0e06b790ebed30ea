/*
 * Holds a data source's id, name and deleted flag. The status and alias flag are nullable, so
 * either may be absent.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class CheckDataSourceNameResult
{
    public int lSourceID { get; set; }
    public string sName { get; set; }
    public bool bDeleted { get; set; }
    public byte? lStatusID { get; set; }
    public bool? bAlias { get; set; }
}
