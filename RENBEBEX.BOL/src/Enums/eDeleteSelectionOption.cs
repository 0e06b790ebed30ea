namespace RENBEBEX.BOL.Enums
{
	/// <summary>
	/// Used with 'Obsolete' function DbCheckObjectCanBeDeleted
	/// </summary>
	public enum eDeleteSelectionOption
	{
		/// <summary>
		/// Implicit numbering from zero in declared order, so a reorder changes every value after
		/// it.
		/// </summary>
		CaribouSurveyForm,
		ContactGroup,
		Contact,
		CustomForm,
		Dashboard,
		DataType,
		EmailAlert,
		ObligationCondition,
		ScheduledTask,
		WebRoleDataset,
		WebUserDataset,
		WebUserGroupDataset
	}
}
