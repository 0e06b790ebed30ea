/*
 * Pairs a name string with a data source id; the id reads 0 when omitted.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.DataSources;

public class DataSourceValidateNameRequest
{
    public string Name { get; set; }
    public int DataSourceId { get; set; }
}
