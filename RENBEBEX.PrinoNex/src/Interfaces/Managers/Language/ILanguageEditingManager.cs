/*
 * Declares export of a language file as bytes by language code and asynchronous import of an
 * uploaded file.
 */
using RENBEBEX.PrinoNex.Models.Translation;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Language
{
    public interface ILanguageEditingManager
    {
        byte[] GetLanguageExportFile(string languageCode);

        Task<LanguageImportResult> ImportLanguageFileAsync(IFormFile file);
    }
}
