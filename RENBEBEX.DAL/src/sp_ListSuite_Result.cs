/*
 * Carries one suite row as plain settable properties; lSampleTypeID and lStatusID are nullable, so
 * a missing value reads null rather than 0.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListSuite_Result
	{
		public int lSuiteID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		public int lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<int> lSampleTypeID { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

	}
}
