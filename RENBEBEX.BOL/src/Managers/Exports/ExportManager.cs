/*
 * Loads export configurations and streams export data through a format-specific formatter.
 * Configuration names are cleaned and translated as they are loaded. The two public export methods
 * differ only in where the rows come from: the export data repository, or a function the caller
 * supplies. Both then use one private routine. That routine sets the system culture on the
 * configuration, starts the formatter, writes one header taken from the first row's columns,
 * writes every row, completes the formatter and flushes the output stream.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Exports;
using RENBEBEX.BOL.Interfaces.Managers.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Exports;
using RENBEBEX.BOL.Interfaces.Services.Exports;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Exports
{
    public class ExportManager : IExportManager
    {
        private readonly ICustomExportRepository _customExportRepository;
        private readonly ITranslationService _translator;
        private readonly IFormatterFactory _formatterFactory;
        private readonly IExportDataRepository _exportDataRepository;
        private readonly IOptionsManager _optionsManager;


        public ExportManager(ICustomExportRepository customExportRepository, ITranslationService translator, 
            IFormatterFactory formatterFactory, IExportDataRepository exportDataRepository, IOptionsManager optionsManager)
        {
            _customExportRepository = customExportRepository;
            _translator = translator;
            _formatterFactory = formatterFactory;
            _exportDataRepository = exportDataRepository;
            _optionsManager = optionsManager;
        }
        /// <summary>
        /// A null result from the repository is returned as null. Otherwise the configuration's
        /// Name is replaced in place with its cleaned, translated form.
        /// </summary>
        public async Task<ExportConfiguration> GetExportAsync(int exportId, Domain.Enums.Exports.FormatType? format)
        {
            var export = await _customExportRepository.GetExportAsync(exportId, format).ConfigureAwait(false);
            if (export != null)
            {
                export.Name = _translator.CleanAndTranslate(export.Name);
            }

            return export;
        }

        /// <summary>
        /// Each configuration's Name is overwritten with the translated form, in place, and then
        /// the same sequence is returned.
        /// </summary>
        public async Task<IEnumerable<ExportConfiguration>> GetSelectionExportsAsync()
        {
            var exports = await _customExportRepository.GetSelectionExportsAsync().ConfigureAwait(false);
            foreach (var export in exports)
            {
                export.Name = _translator.CleanAndTranslate(export.Name);
            }

            return exports;
        }

        public async Task ExportAsync(ExportConfiguration configuration, Stream outputStream, params object[] procedureArguments)
        {
            // Rows come from the repository synchronously. The procedure arguments are used twice:
            // once to select the data, and again by the formatter's ExportStart.
            var exportData = _exportDataRepository.GetData(configuration, procedureArguments);
            await ExportDataAsync(configuration, outputStream, exportData, procedureArguments).ConfigureAwait(false);
        }

        /// <summary>
        /// The caller supplies the rows through exportFunc, which is awaited before any formatting
        /// starts. The procedure arguments reach only the formatter.
        /// </summary>
        public async Task ExportFromFunctionAsync(ExportConfiguration configuration, Stream outputStream, Func<Task<IEnumerable<ExportData>>> exportFunc, params object[] procedureArguments)
        {
            var exportData = await exportFunc().ConfigureAwait(false);
            await ExportDataAsync(configuration, outputStream, exportData, procedureArguments).ConfigureAwait(false);
        }

        /// <summary>
        /// Call order on the formatter is ExportStart, then ExportHeader once, then ExportRow for
        /// each row, then ExportComplete. If there are no rows, ExportHeader and ExportRow are
        /// never called, but ExportStart and ExportComplete still run.
        /// </summary>
        private async Task ExportDataAsync(ExportConfiguration configuration, Stream outputStream, IEnumerable<ExportData> dataToExport, params object[] procedureArguments)
        {
            var outputFormatter = _formatterFactory.GetFormatter(configuration.Format);
            var headerExported = false;

            var systemCultureInfo = await _optionsManager.GetDefaultSystemCultureCodeAsync().ConfigureAwait(false);

            // SystemCultureInfo is always set from the options before exporting. It is the
            // fallback for header translation when configuration.CultureInfo is null.
            configuration.SystemCultureInfo = CultureInfo.GetCultureInfo(systemCultureInfo);

            outputFormatter.ExportStart(configuration, procedureArguments);
            foreach (var row in dataToExport)
            {
                // The header comes from the first row's Columns. IncludeHeader is passed to the
                // formatter, so the formatter decides whether the header is actually written.
                if (!headerExported)
                {
                    if (configuration.UpdateHeaderNames)
                    {
                        ResolveColumnNames(row.Columns, configuration.CultureInfo ?? configuration.SystemCultureInfo);
                    }
                    outputFormatter.ExportHeader(outputStream, row.Columns, configuration.IncludeHeader);
                    headerExported = true;
                }
                outputFormatter.ExportRow(outputStream, row);
            }
            outputFormatter.ExportComplete(outputStream);

            // little desperation but it works...
            outputStream.FlushAsync().GetAwaiter().GetResult();
        }

        /// <summary>
        /// Renames columns in place for the given culture. A column keeps its name when no
        /// translation is found.
        /// </summary>
        private void ResolveColumnNames(System.Collections.ObjectModel.Collection<ExportColumn> columns, CultureInfo cultureInfo)
        {
            foreach (var column in columns)
            {
                var key = _translator.CleanResourceKey(column.Name);
                // allow Value to be shown as textvalue
                if (column.Name.ToUpperInvariant() == "VALUE")
                {
                    // Any casing of "Value" (for example "value") uses the "TextValue" key instead
                    // of its cleaned name.
                    key = "TextValue";
                }

                // return key if nothing was found
                var translation = _translator.GetTranslation(key, true, cultureInfo);
                // A result equal to the key means no translation was found. For example, if
                // "TextValue" has no entry, the column stays "Value".
                if (translation != key)
                {
                    column.Name = translation;
                }
            }
        }
    }
}
