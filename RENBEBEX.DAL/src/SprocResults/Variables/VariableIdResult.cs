namespace RENBEBEX.DAL.SprocResults.Variables;

/// <summary>
/// Wraps a single int variable ID in a settable property.
/// </summary>
public class VariableIdResult
{
    public int lVariableId { get; set; }
}
