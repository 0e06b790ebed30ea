namespace RENBEBEX.BOL.Enums
{
	public enum ColumnSeparatorType
	{
		/// <summary>
		/// No column separator, there is no delimiter assigned to this user for this task
		/// </summary>
		Null = -1,

		/// <summary>
		/// Comma is 0, so a default or zero value picks a comma, not Null at -1.
		/// </summary>
		Comma = 0,

		Period = 1,

		Colon = 2,

		Semicolon = 3,

		Tilde = 4,

		Space = 5,

		Tab = 6
	}
}
