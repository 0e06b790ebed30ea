/*
 * Pairs a stored procedure name, which may be null, with a selection id.
 */
namespace RENBEBEX.BOL.Domain.Reporting
{
    public class GenerationDetails
    {
        public string? StoredProcedure { get; set; }
        public int SelectionId { get; set; }
    }
}
