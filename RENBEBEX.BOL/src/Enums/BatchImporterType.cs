/*
 * Built-in importer kinds take negative values, and 0 marks any other or unknown importer.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum BatchImporterType
	{
		SingleFileImporter = -1,
		ManualDataEntry = -2,
		CalculatedData = -3,
		AutoDetectLayout = -5,
		WebDataEntry = -6,
		FieldDataEntry = -7,
		OtherUnknown = 0
	}
}
