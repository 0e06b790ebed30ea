
/*
 * Pairs an optional reference string with an integer principality type. Unlike most of its
 * neighbours, this class is not partial.
 */
namespace RENBEBEX.DAL.Results.Selections;

public class SelectionAssociatedPrincipalitiesResult
{
    public string? Reference { get; set; }
    public int PrincipalityType { get; set; }
}
