/*
 * Wraps one integer count in a settable property that reads zero until set.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class ImportDataCountResult
    {
        public int lCount { get; set; }
    }
}
