/*
 * Splits obligations into an unselected list and a selected list of id-name items. Both lists are
 * settable and stay null until assigned.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationDetailSelectionListResponse
{
    public ICollection<ObligationSelectionListResponse> UnselectedObligations { get; set; }
    
    public ICollection<ObligationSelectionListResponse> SelectedObligations { get; set; }
}
