/*
 * Pairs a string Reference with an integer PrincipalityType and has no logic.
 */
namespace RENBEBEX.DAL
{
    public class SelectionAssociatedPrincipalitiesResult
    {
        public string Reference { get; set; }
        public int PrincipalityType { get; set; }
    }
}
