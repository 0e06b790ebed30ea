/*
 * Changes the status of one row in a batch data table through a stored procedure; the four public
 * fields are not used by that update.
 */
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL
{
    public class BatchDataTable : IBatchDataTable
    {
        public long lIssueID;
        public string sIssueKey;
        public string sData1;
        public string sData2;

        public void UpdateRowStatus(int currentDatabaseId, int dataTableID, int rowIndex, int lRowStatusID)
        {
            // Opens a context for the given database ID for this call only and disposes it on
            // return.
            using (var context = DalManager.MP5DAL(currentDatabaseId))
            {
                context.usp_Batch_DataTable_Row_UpdateStatus(dataTableID, rowIndex, lRowStatusID, null);
            }
        }
    }
}
