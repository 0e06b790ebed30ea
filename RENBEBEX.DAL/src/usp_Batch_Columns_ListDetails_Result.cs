/*
 * Carries one column row of a data table: its name, an optional column type it resolves to, and a
 * byte status.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Batch_Columns_ListDetails_Result
	{
		public int lDataTableID { get; set; }

		public int lColumnID { get; set; }

		public string sColName { get; set; }

		public System.Nullable<int> lResolvesToColumnTypeID { get; set; }

		public byte lStatus { get; set; }

	}
}
