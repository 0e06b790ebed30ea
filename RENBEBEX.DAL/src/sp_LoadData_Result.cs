/*
 * Carries one data row as plain settable properties: the stored value fields, location, sample and
 * lab references, and joined display text such as sVariableLongName, sUnit and sSourceName. It has
 * no behaviour, so each value is exactly what the filling code set. A row can carry both sText and
 * a nullable dValue, so readers must handle a null dValue.
 */
namespace RENBEBEX.DAL
{
	public partial class sp_LoadData_Result
	{
		/// <summary>
		/// lDataID is a long, unlike the other int IDs, so storing it in an int can overflow.
		/// </summary>
		public long lDataID { get; set; }

		public int lVariableID { get; set; }

		public int lSamplePointID { get; set; }

		public int lSourceID { get; set; }

		public System.DateTime dtDate { get; set; }

		public string sText { get; set; }

		public System.Nullable<double> dValue { get; set; }

		public string sTag { get; set; }

		public int lBatchID { get; set; }

		public System.Nullable<int> bChanged { get; set; }

		public string sComment { get; set; }

		public int lSampleTypeID { get; set; }

		public bool bDeleted { get; set; }

		public System.Nullable<System.DateTime> dtUpdate { get; set; }

		public System.Nullable<int> lUpdateUserID { get; set; }

		/// <summary>
		/// dtEndDate and the three dLocation coordinates are non-nullable and read
		/// DateTime.MinValue and 0 when unset, so a zero location cannot be told from an unset one.
		/// </summary>
		public System.DateTime dtEndDate { get; set; }

		public double dLocationX { get; set; }

		public double dLocationY { get; set; }

		public double dLocationZ { get; set; }

		public System.Nullable<byte> yCalculated { get; set; }

		public string sSampleRef { get; set; }

		public string sLabRef { get; set; }

		public System.Nullable<System.DateTime> dtAnalysis { get; set; }

		public System.Nullable<double> dDetectionLimit { get; set; }

		public string sTestMethod { get; set; }

		public System.Nullable<double> dUncertainty { get; set; }

		public string sDataQualifier { get; set; }

		public string sUDF1 { get; set; }

		public string sUDF2 { get; set; }

		public string sUDF3 { get; set; }

		public string sUDF4 { get; set; }

		public string sUDF5 { get; set; }

		public System.Nullable<bool> bThresholdBreach { get; set; }

		public System.Nullable<int> lSampleRefID { get; set; }

		public System.Nullable<byte> lStatusID { get; set; }

		public System.Nullable<int> lLabRefID { get; set; }

		public System.Nullable<int> lImportDataID { get; set; }

		public System.Nullable<double> dMin { get; set; }

		public System.Nullable<double> dMax { get; set; }

		public string sVariableLongName { get; set; }

		public string sSamplePointLongName { get; set; }

		public string sUnit { get; set; }

		public string sSourceName { get; set; }

		public string sFileName { get; set; }

		public string sSampleType { get; set; }

		public string sUpdateUser { get; set; }

		public byte yCalcStatus { get; set; }

		public long bAutoValidation { get; set; }

	}
}
