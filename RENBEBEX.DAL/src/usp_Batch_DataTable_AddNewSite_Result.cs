/*
 * Holds two nullable counts, ColumnCount and NumberofRows, from one result row.
 */
namespace RENBEBEX.DAL
{
    public class usp_Batch_DataTable_AddNewSite_Result
    {
        public int? ColumnCount { get; set; }
        public int? NumberofRows { get; set; }
    }
}
