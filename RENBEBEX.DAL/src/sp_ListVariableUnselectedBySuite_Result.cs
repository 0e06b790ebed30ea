/*
 * Carries one variable row as plain settable properties with the same members as
 * sp_ListVariableForSearch_Result, minus sLongNameUnit and sShortNameUnit; only sUnit is kept.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListVariableUnselectedBySuite_Result
	{
		public int lVariableID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		public int lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public System.Nullable<double> dLessThanMultiplier { get; set; }

		public System.Nullable<double> dPhysicalMin { get; set; }

		public System.Nullable<double> dPhysicalMax { get; set; }

		public int lUnitID { get; set; }

		/// <summary>
		/// lDecimalPlaces is nullable, so formatting code needs a fallback when it is null rather
		/// than reading 0 places.
		/// </summary>
		public System.Nullable<int> lDecimalPlaces { get; set; }

		public string sComment { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<int> lOrder { get; set; }

		public bool bPreset { get; set; }

		public string sCASNumber { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public System.Nullable<bool> bKey { get; set; }

		public System.Nullable<int> iVariableTypeID { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public string sUnit { get; set; }

	}
}
