/*
 * Kinds of calculation, numbered implicitly from 0 for Generic to 4 for Custom.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum CalculationType
	{
		Generic,
		Aggregate,
		Specific,
		TranslationGrid,
		Custom
	}
}
