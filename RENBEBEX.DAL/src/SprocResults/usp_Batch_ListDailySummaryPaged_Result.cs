/*
 * RowNum and TotalRows sit on each row beside the batch values. TotalRows and lCount are long
 * while RowNum is int, so mixing them in arithmetic widens to long.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Batch_ListDailySummaryPaged_Result
{
    public int RowNum { get; set; }
    public long TotalRows { get; set; }
    public int lBatchId { get; set; }
    public DateTime dtDate { get; set; }
    public DateTime dtAdded { get; set; }
    public long lCount { get; set; }
    public int lAutoImportId { get; set; }
    public string sFileName { get; set; }
    public int lImportSummaryStatusID { get; set; }
}
