namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

/// <summary>
/// Form input to add an eQuote from an uploaded file.
/// </summary>
public class EQuoteAddRequest
{
    /// <summary>
    /// The ID for the document/attachment representing
    /// the eQuote file.
    /// </summary>
    public int FileId { get; set; }
}
