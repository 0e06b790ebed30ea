/*
 * Declares exporting a language to raw bytes by its code, and asynchronously importing an uploaded
 * form file.
 */
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Locales;

public interface ILanguageEditingManager
{
    byte[] GetLanguageExportFile(string languageCode);
    Task<LanguageImportResult> ImportLanguageFileAsync(IFormFile file);
}
