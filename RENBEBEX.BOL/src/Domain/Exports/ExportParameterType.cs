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
		VisitRecordCompleteness,
		// The names ExportDataRepository (procedure parameter shapes) and ExportsProfile (row limit codes
		// O, V, H of a saved export) use; numbered after the existing ones (Batch as in Domain.Enums.Exports).
		Batch = 6,
		Multiple = 7,
		Maintenance = 8,
		NoDomain = 9,
		DomainHeader = 10,
		Header = 11,
		Summary = 12,
		ALL = 13,
		VISIBLE = 14,
		HIGHLIGHTED = 15,
		// The type the web app's selection export check (Selections/SelectionController) lets through beside Selection
		// (Selection | Other); stored value unknown, numbered after the existing ones.
		Other = 16
	}
}
