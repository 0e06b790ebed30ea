/*
 * Carries one variable row for searching as plain settable properties, combining the variable's
 * own columns with unit text in sUnit, sLongNameUnit and sShortNameUnit. It has no behaviour.
 * Every member of sp_ListVariableUnselectedBySuite_Result appears here with the same name and
 * type, so values can be copied across one for one.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_ListVariableForSearch_Result
	{
		public int lVariableID { get; set; }

		public string sLongName { get; set; }

		public string sShortName { get; set; }

		public int lUpdateUserID { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public System.Nullable<double> dLessThanMultiplier { get; set; }

		/// <summary>
		/// dPhysicalMin and dPhysicalMax are independently nullable, so either bound may be absent,
		/// and nothing here keeps the minimum at or below the maximum.
		/// </summary>
		public System.Nullable<double> dPhysicalMin { get; set; }

		public System.Nullable<double> dPhysicalMax { get; set; }

		public int lUnitID { get; set; }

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

		public string sLongNameUnit { get; set; }

		public string sShortNameUnit { get; set; }

	}
}
