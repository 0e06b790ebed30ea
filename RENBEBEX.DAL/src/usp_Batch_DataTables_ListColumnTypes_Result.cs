/*
 * Pairs a column type name with a nullable ID, so an entry may carry a name but no ID.
 */
namespace RENBEBEX.DAL
{
	public partial class usp_Batch_DataTables_ListColumnTypes_Result
	{
		public System.Nullable<int> lColumnTypeID { get; set; }

		public string sName { get; set; }

	}
}
