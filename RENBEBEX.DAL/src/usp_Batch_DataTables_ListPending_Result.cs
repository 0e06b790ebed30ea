/*
 * Carries one batch row with its file name, a nullable import status, and the name and base style
 * of its auto import.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Batch_DataTables_ListPending_Result
	{
		public int lBatchID { get; set; }

		public string sFileName { get; set; }

		public System.Nullable<int> lImportStatusID { get; set; }

		public string sAutoImportName { get; set; }

		public string sAutoImportBaseStyle { get; set; }

	}
}
