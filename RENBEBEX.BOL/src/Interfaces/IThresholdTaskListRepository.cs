/*
 * Declares a single operation that adds a batch by its id.
 */
namespace RENBEBEX.BOL.Interfaces
{
    public interface IThresholdTaskListRepository
    {
        void AddBatch(int batchId);
    }
}
