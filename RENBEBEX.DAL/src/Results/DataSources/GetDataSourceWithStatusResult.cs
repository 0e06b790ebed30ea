/*
 * Pairs a source id and an optional name with a byte status.
 */
namespace RENBEBEX.DAL.Results.DataSources;

public class GetDataSourceWithStatusResult
{
    public int lSourceId { get; set; }
    public string? sName { get; set; }
    public byte lStatusId { get; set; }
}
