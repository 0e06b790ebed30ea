/*
 * Carries a single flag saying whether creation is allowed.
 */
namespace RENBEBEX.BOL.JSONData
{
    public class SelectionSummary
    {
        public bool AllowCreate { get; set; }
    }
}
