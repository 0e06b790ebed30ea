/*
 * Declares building a document from a column count, rows of export values and a protection
 * password that yields bytes, and reading rows back from a stream as string arrays.
 */
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Locales;

public interface ILanguageFileManager
{
    void CreateDocument(int numberOfColumns);
    void AddRow(LanguageExportValue[] data);
    byte[] CompleteDocument(string protectionPassword);
    IEnumerable<string[]> GetRows(Stream stream);
}
