/*
 * Synchronous contract for core objects and their display names per language.
 */
using RENBEBEX.BOL.ClientData;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;

public interface ILegacyCoreObjectRepository
{
	IEnumerable<CoreObject> GetAll();

	/// <summary>
	/// languageId may be null when listing.
	/// </summary>
	IEnumerable<TranslationItem> ListDisplayNames(
		int globalisationObjectId,
		int? languageId);

	void SaveDisplayName(
		int coreObjectId, 
		int nameId, 
		int languageId, 
		string displayName);
}
