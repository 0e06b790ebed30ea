/*
 * Counts the breaches of one severity by action state, as four plain integers; no total is
 * computed here.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionCentreBreachSummary
{
    public BreachImportance Severity { get; set; }
    
    public int Unassigned { get; set; }
    
    public int Open { get; set; }
    
    public int InProgress { get; set; }
    
    public int Closed { get; set; }
}
