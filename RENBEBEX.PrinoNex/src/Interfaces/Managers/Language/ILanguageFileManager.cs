/*
 * Builds a document from a column count and rows of export values, returning bytes when completed
 * with a protection password, and reads rows from a stream.
 */
using RENBEBEX.PrinoNex.Models.Translation;
using System.Collections.Generic;
using System.IO;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Language
{
    public interface ILanguageFileManager
    {
        void AddRow(LanguageExportValue[] data);
        byte[] CompleteDocument(string protectionPassword);
        void CreateDocument(int numberOfColumns);
        IEnumerable<string[]> GetRows(Stream stream);
    }
}
