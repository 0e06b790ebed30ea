/*
 * Splits obligations into unselected and selected lists; both start as null despite their
 * non-nullable types, so they must be assigned before use.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Obligations;
public class ObligationDetailSelectionListResponse
{
    public ICollection<ObligationSelectionListResponse> UnselectedObligations { get; set; } = null!;
    public ICollection<ObligationSelectionListResponse> SelectedObligations { get; set; } = null!;
}
