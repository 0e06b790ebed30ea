/*
 * Carries three integer counts in settable properties; nothing here computes or validates them.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class DataStatusResult
    {
        public int lProcessorRows { get; set; }
        public int lDuplicates { get; set; }
        public int lUnresolved { get; set; }
    }
}
