namespace RENBEBEX.BOL.Domain.Exports
{
	public enum ExportParameterType
	{
		/// <summary>
		/// Implicit numbering from zero in declared order.
		/// </summary>
		Selection,
		Grid,
		List,
		VisitRecord,
		VisitRecordPlan,
		VisitRecordCompleteness
	}
}
