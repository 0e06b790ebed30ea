/*
 * Runs the breach check stored procedure for a batch, using a context handed in by the caller.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ThresholdTaskListRepository : baseMP5DBRepository, IThresholdTaskListRepository
    {
        public ThresholdTaskListRepository(DataDBContext context) : base(context)
        {

        }
        /// <summary>
        /// Nothing is stored here; the method only invokes the batch check procedure.
        /// </summary>
        public void AddBatch(int batchId)
        {
            MP5DB.usp_ThresholdBreach_CheckBatch(batchId);
        }
    }
}
