/*
 * Carries one data table row of a batch with its counts, status and editing state. The file-level
 * lRecords, lDiscarded and lImportStatusID sit beside separate DataTable_-prefixed counts and
 * status, and nothing here keeps the two sets equal. The four cell counts are non-nullable and
 * read 0 when unset.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Batch_DataTables_GetDetails_Result
	{
		public int lDataTableID { get; set; }

		public string sFileName { get; set; }

		public System.Nullable<System.DateTime> dtAdded { get; set; }

		public System.Nullable<int> lRecords { get; set; }

		public System.Nullable<int> lDiscarded { get; set; }

		public System.Nullable<int> lImportStatusID { get; set; }

		public int lBatchTableCountID { get; set; }

		public string sName { get; set; }

		public System.Nullable<int> lDataTableTypeID { get; set; }

		public System.Nullable<int> DataTable_lNumberOfColumns { get; set; }

		public System.Nullable<int> DataTable_lNumberOfRows { get; set; }

		public System.Nullable<int> DataTable_lImportStatusID { get; set; }

		public System.DateTime dtLastEdited { get; set; }

		public System.Nullable<int> lCurrentEditingUserID { get; set; }

		public int lPendingCells { get; set; }

		public int lCommitedCells { get; set; }

		public int lRejectedCells { get; set; }

		public int lUnresolvedDataCells { get; set; }

	}
}
