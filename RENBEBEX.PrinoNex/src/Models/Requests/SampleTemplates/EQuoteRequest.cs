using RENBEBEX.BOL.Domain.Enums.SampleTemplates;

namespace RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
/// <summary>
/// Form input to update the import status of one eQuote item.
/// </summary>
public class EQuoteRequest
{
    /// <summary>
    /// Id of the item to update.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// The import status of the item.
    /// </summary>
    public EQuoteStatus ImportStatus { get; set; }
}
