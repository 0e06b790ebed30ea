namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

/// <summary>
/// Form input to import an eQuote under a data source.
/// </summary>
public class EQuoteImportRequest
{
    /// <summary>
    /// The data source attached to the import.
    /// NOTE - this property is chosen on the view
    /// as part of a form. 
    /// </summary>
    public int DataSourceId { get; set; }
}
