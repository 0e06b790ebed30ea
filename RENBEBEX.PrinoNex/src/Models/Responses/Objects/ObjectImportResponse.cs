/*
 * Extends the import list item with the final log text and an associations-changed flag.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class ObjectImportResponse : ObjectImportListItemResponse
{
    public string? FinalLog { get; set; }
    public bool AssociationsChanged { get; set; }
}
