/*
 * Holds a single int, lVariableId, which is 0 when unset.
 */
namespace RENBEBEX.DAL.Results.Variables
{
    public class VariableIdResult
    {
        public int lVariableId { get; set; }
    }
}
