/*
 * Input kinds for a user-defined field, numbered from 1 for Radio to 6 for Number.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum UserDefinedFieldType
	{
		Radio = 1,

		Dropdown,

		Text,

		ParagraphOfText,

		Date,

		Number
	}
}
