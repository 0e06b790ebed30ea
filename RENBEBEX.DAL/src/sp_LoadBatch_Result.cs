/*
 * Carries one batch row as plain settable properties with no logic: file name, record counts,
 * check state, import status and joined text columns such as sImportStatus and sName. Nothing here
 * keeps the counts consistent with each other.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadBatch_Result
	{
		public int lBatchID { get; set; }

		public string sFileName { get; set; }

		public System.Nullable<System.DateTime> dtAdded { get; set; }

		public System.Nullable<int> lRecords { get; set; }

		public System.Nullable<int> lDiscarded { get; set; }

		public System.Nullable<bool> bChecked { get; set; }

		public System.Nullable<System.DateTime> dtChecked { get; set; }

		public string sCheckedBy { get; set; }

		/// <summary>
		/// dtRecordsStart and dtRecordsEnd are separately nullable, and nothing here orders them.
		/// </summary>
		public System.Nullable<System.DateTime> dtRecordsStart { get; set; }

		public System.Nullable<System.DateTime> dtRecordsEnd { get; set; }

		public System.Nullable<int> lImportStatusID { get; set; }

		/// <summary>
		/// bAllFail is a nullable int while bChecked is a nullable bool, so the two flags are read
		/// differently; bDeleted below is a plain int that reads 0 when unset.
		/// </summary>
		public System.Nullable<int> bAllFail { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public System.Nullable<int> lUpdateUserID { get; set; }

		public int bDeleted { get; set; }

		public System.Nullable<int> lAutoImportID { get; set; }

		public System.Nullable<int> lProcessCommitted { get; set; }

		public System.Nullable<int> lProcessRejected { get; set; }

		public System.Nullable<System.DateTime> dtLastProcess { get; set; }

		public string sOriginalDecimalSymbol { get; set; }

		public System.Nullable<int> lEmbeddedFileID { get; set; }

		public System.Nullable<int> lFormID { get; set; }

		public System.Nullable<int> lFormSubmissionID { get; set; }

		public string sName { get; set; }

		public string sImportStatus { get; set; }

		public System.Nullable<int> lOutstandingRecords { get; set; }

		public System.Nullable<int> lImportedRecords { get; set; }

		public System.Nullable<int> lParentCategoryID { get; set; }

		public string sBaseStyle { get; set; }

	}
}
