namespace RENBEBEX.BOL.Domain.Exports
{
	public enum ExportType
	{
		Csv, // flat csv - in csv format data points; 1 data per row, 1 variable/time per column
		Excel, // export to excel
		/// <summary>
		/// Implicit numbering from zero, so add new formats only at the end.
		/// </summary>
		Mpr,
		GridCsv, // export from data grid to csv
		ListCsv, // export from lists in CsvObjectExportor to csv
		GridExcel,
		ListExcel,
		VisitRecordPlan,
		VisitRecordCompletenessReport
	}
}
