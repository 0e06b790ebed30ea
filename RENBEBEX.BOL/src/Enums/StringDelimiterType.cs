namespace RENBEBEX.BOL.Enums
{
	public enum StringDelimiterType
	{
		/// <summary>
		/// No delimiter character, there is no string delimiter assigned to this user for this task
		/// </summary>
		Null = -1,

		/// <summary>
		/// Double Quotes " " - this is the default string delimiter in MP5
		/// </summary>
		DoubleQuotes = 0,

		/// <summary>
		/// Single Quotes ' '
		/// </summary>
		SingleQuotes = 1,

		/// <summary>
		/// ` ` the 'back tick' (top left key of the keyboard)
		/// </summary>
		BackTick = 2,

		/// <summary>
		/// # #
		/// </summary>
		Hash = 3
	}
}
