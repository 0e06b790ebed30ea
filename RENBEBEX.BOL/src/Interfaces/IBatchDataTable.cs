/*
 * Sets the status of one row of a batch data table in a given database.
 */
namespace RENBEBEX.BOL.Interfaces
{
    public interface IBatchDataTable
    {
        void UpdateRowStatus(int currentDatabaseId, int dataTableID, int rowIndex, int lRowStatusID);
    }
}
