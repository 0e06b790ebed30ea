/*
 * Declares one async import of an uploaded form file, returning a language import result.
 */
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;

public interface ICoreObjectImportManager
{
    Task<LanguageImportResult> ImportFileAsync(IFormFile file);
}
