/*
 * Carries a data source's fields under prefixed names, with five numbered Udf string slots instead
 * of the keyed pairs that DataSourceRequest uses.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.DataSources;

public class OldDataSourceRequest
{
    public int? Id { get; set; }
    public string psName { get; set; }
    public int? plContactId { get; set; }
    public string psComment { get; set; }
    public string psUdf1 { get; set; }
    public string psUdf2 { get; set; }
    public string psUdf3 { get; set; }
    public string psUdf4 { get; set; }
    public string psUdf5 { get; set; }
    /// <summary>
    /// Nullable, so an omitted flag stays null instead of reading false.
    /// </summary>
    public bool? pbShowInMPField { get; set; }
}
