/*
 * Pairs a suite ID and a variable ID with an optional, nullable order.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_TestVariableInSuite_Result
	{
		public int lSuiteID { get; set; }

		public int lVariableID { get; set; }

		public System.Nullable<int> lOrder { get; set; }

	}
}
