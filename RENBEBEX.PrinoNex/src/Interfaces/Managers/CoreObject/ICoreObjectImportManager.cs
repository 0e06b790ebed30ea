/*
 * Declares asynchronous import of an uploaded form file, reporting a LanguageImportResult.
 */
using RENBEBEX.PrinoNex.Models.Translation;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.CoreObject
{
    public interface ICoreObjectImportManager
    {
        Task<LanguageImportResult> ImportFileAsync(IFormFile file);
    }
}
