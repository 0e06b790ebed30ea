namespace RENBEBEX.BOL.Enums
{
	/// <summary>
	/// Used when checking databases on the server
	/// </summary>
	public enum DatabaseStatus
	{
		/// <summary>
		/// The lowercase names are kept as they stand; the values run from zero in declared order.
		/// </summary>
		noconnection,
		okconnection,
		addednew,
		restored
	}
}
