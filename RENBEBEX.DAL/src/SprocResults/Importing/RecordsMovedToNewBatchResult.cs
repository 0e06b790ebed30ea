/*
 * Holds a single row count, which reads 0 when not set.
 */
namespace RENBEBEX.DAL.SprocResults.Importing
{
    public class RecordsMovedToNewBatchResult
    {
        public int lRows { get; set; }
    }
}
