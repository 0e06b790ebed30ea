/*
 * Turns one spreadsheet row into a sample point import candidate, or null when the row is rejected
 * or the existing sample point would not change. ParseRow reads cells by the integer value of the
 * column enum, parses coordinates, resolves category and contact names against the supplied lookup
 * lists, checks and truncates text lengths, and appends every message to the caller's log. Each
 * failing check adds a true flag and any true flag drops the row, while other problems are only
 * logged. For an existing sample point, the detected changes decide whether a result is returned.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace RENBEBEX.BOL.Services.Objects
{
    public class ObjectImportSamplePointParsingService : IObjectImportSamplePointParsingService
    {
        #region Fields

        private readonly ITranslationService _translationService;
        /// <summary>
        /// ParseRow sets this wording at the start of each call and Truncate and TryParseDouble
        /// read it, so the helpers reflect the most recent ParseRow call.
        /// </summary>
        private string _dryRunText = string.Empty;

        #endregion Fields

        #region Constructors

        public ObjectImportSamplePointParsingService(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        #endregion Constructors

        #region Methods

        public ObjectImportSamplePointParsingResult ParseRow(
            int rowNumber,
            IEnumerable<ExcelCell> row,
            CultureInfo userCulture,
            int samplePointId,
            string longName,
            SamplePoint existingSamplePoint,
            IEnumerable<KeyValuePair<int, string>> contacts,
            IEnumerable<KeyValuePair<int, string>> samplePointTypes,
            IEnumerable<ObjectImportUdfMapping> udfColumns,
            StringBuilder log,
            bool isDryRun)
        {
            // With isDryRun true a message reads, for example, "Row will be ignored." instead of
            // "Row ignored.".
            _dryRunText = isDryRun ? " will be" : string.Empty;

            // One flag per failed check; a blank cell adds nothing, so a blank coordinate stays 0
            // and never rejects the row.
            List<bool> invalidRow = [];

            double x = 0;
            // Because of the cast, each cell's Value must be a string or null; the enum's integer
            // value is the cell's position in the row.
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocX).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocX), userCulture, log, longName, out x));

            double y = 0;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocY).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocY), userCulture, log, longName, out y));

            double z = 0;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocZ).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.MainLocZ), userCulture, log, longName, out z));

            double secondaryX = 0;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocX).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocX), userCulture, log, longName, out secondaryX));

            double secondaryY = 0;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocY).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocY), userCulture, log, longName, out secondaryY));

            double secondaryZ = 0;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocZ).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportSamplePointFileColumn.SecLocZ), userCulture, log, longName, out secondaryZ));

            string samplePointTypeName = (string)row.ElementAt((int)ObjectImportSamplePointFileColumn.SamplePointCategory).Value;
            int? samplePointTypeId = null;
            if (!string.IsNullOrWhiteSpace(samplePointTypeName))
            {
                // Lookup is an exact, case-sensitive match on the display text, and when several
                // entries share the text the first key wins. An unknown name is logged but does
                // not reject the row, and the name itself is still kept on the result.
                samplePointTypeId = !samplePointTypes.Any(x => x.Value == samplePointTypeName)
                    ? null
                    : samplePointTypes.First(x => x.Value == samplePointTypeName).Key;

                if (!samplePointTypeId.HasValue)
                    log.AppendLine($"{_translationService.GetTranslation("SamplePointCategory")} '{samplePointTypeName}' for {longName} does not exist. No {_translationService.GetTranslation("SamplePointCategory")}{_dryRunText} assigned.");
            }

            int? contactId = null;
            string contactName = (string)row.ElementAt((int)ObjectImportSamplePointFileColumn.ContactName).Value;
            if (!string.IsNullOrWhiteSpace(contactName))
            {
                // Same rule as the category: an unknown contact only leaves ContactId null.
                contactId = !contacts.Any(x => x.Value == contactName)
                    ? null
                    : contacts.First(x => x.Value == contactName).Key;

                if (!contactId.HasValue)
                    log.AppendLine($"{_translationService.GetTranslation("Contact")} named '{contactName}' for {longName} does not exist. No {_translationService.GetTranslation("Contact")}{_dryRunText} assigned.");
            }

            // Trim all properties to their corresponding column length in the database
            if (longName.Length > 50)
            {
                // A long name over 50 characters rejects the row rather than being truncated;
                // longName must be non-null here.
                log.AppendLine($"Long name '{longName}' on row {rowNumber} exceeds maximum length of 50 characters. Row will be ignored.");
                invalidRow.Add(true);
            }

            // A blank short name falls back to the long name cut to 20 characters, e.g. a
            // 26-character long name gives its first 20 plus a truncation log line; a supplied
            // short name over 20 rejects the row.
            string shortName = (string)row.ElementAt((int)ObjectImportSamplePointFileColumn.ShortName).Value;
            if (string.IsNullOrWhiteSpace(shortName))
                shortName = Truncate(longName, 20, log);
            else if (shortName.Length > 20)
            {
                log.AppendLine($"Short name '{shortName}' on row {rowNumber} exceeds maximum length of 20 characters. Row will be ignored.");
                invalidRow.Add(true);
            }

            // Comment, projection, datum and field instruction are cut to 1000, 50, 50 and 1000
            // characters with a log line each and never reject the row; blank values pass through
            // unchanged.
            string comment = Truncate((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.Comment).Value, 1000, log);
            string projection = Truncate((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.Projection).Value, 50, log);
            string datum = Truncate((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.Datum).Value, 50, log);
            string fieldInstruction = Truncate((string)row.ElementAt((int)ObjectImportSamplePointFileColumn.FieldInstruction).Value, 1000, log);

            if (!invalidRow.Any(x => x))
            {
                ObjectImportSamplePoint samplePoint = new()
                {
                    SamplePointId = samplePointId,
                    SiteLongName = (string)row.ElementAt((int)ObjectImportSamplePointFileColumn.SiteLongName).Value,
                    LongName = longName,
                    ShortName = shortName,
                    MainLocX = x,
                    MainLocY = y,
                    MainLocZ = z,
                    SecLocX = secondaryX,
                    SecLocY = secondaryY,
                    SecLocZ = secondaryZ,
                    SamplePointTypeName = samplePointTypeName,
                    SamplePointTypeId = samplePointTypeId,
                    Comment = comment,
                    ContactName = (string)row.ElementAt((int)ObjectImportSamplePointFileColumn.ContactName).Value,
                    ContactId = contactId,
                    Projection = projection,
                    Datum = datum,
                    FieldInstruction = fieldInstruction
                };

                // Each mapped user-defined column is read at its own index, cut to 100 characters
                // and stored under its UDF id; a null cell becomes an empty string, so every
                // mapping yields an entry.
                foreach (ObjectImportUdfMapping udfColumn in udfColumns)
                {
                    string udfValue = (string)row.ElementAt(udfColumn.ColumnIndex).Value;
                    if (!string.IsNullOrWhiteSpace(udfValue))
                        udfValue = Truncate(udfValue, 100, log);

                    samplePoint.UserDefinedValues.Add(new KeyValuePair<int, string>(udfColumn.UdfId, udfValue ?? string.Empty));
                }

                // For a new sample point, associations count as changed when a category or contact
                // id was resolved; a null id compares false against 0.
                bool associationsChanged = false;
                if (existingSamplePoint != null)
                {
                    var changedProperties = samplePoint.DetectedChanges(existingSamplePoint, udfColumns);
                    if (changedProperties.Any())
                    {
                        // A change to SamplePointCategory or Contact sets AssociationsChanged on
                        // the result for the caller.
                        associationsChanged = changedProperties.Any(x =>
                            x.Field == "SamplePointCategory"
                            || x.Field == "Contact");

                        // The heading goes at index 0 of the whole builder, ahead of anything
                        // already in it, while the change lines are appended at the end.
                        log.Insert(0, $"Checking {_translationService.GetTranslation("SamplePoint")} on row {rowNumber} - {longName} from import file.\r\n");
                        foreach (var changedProperty in changedProperties)
                            log.AppendLine(CultureInfo.CurrentCulture, $"Detected '{_translationService.GetTranslation(changedProperty.Field)}' change to '{changedProperty.NewValue}'");
                    }
                    else
                    {
                        // An unchanged row gets the heading only when earlier checks logged
                        // something, and the method then returns null so nothing is imported.
                        if (log.Length > 0)
                            log.Insert(0, $"Checking {_translationService.GetTranslation("SamplePoint")} on row {rowNumber} - {longName} from import file.\r\n");

                        samplePoint = null;
                    }
                }
                else
                    associationsChanged = samplePoint.SamplePointTypeId > 0 || samplePoint.ContactId > 0;

                return samplePoint == null
                    ? null
                    : new ObjectImportSamplePointParsingResult
                    {
                        SamplePoint = samplePoint,
                        AssociationsChanged = associationsChanged
                    };
            }

            return null;
        }

        /// <summary>
        /// Keeps the first maxLength characters and logs the full and shortened values; null, empty
        /// or whitespace input is returned as is. For example, 60 characters with maxLength 50 keep
        /// characters 0 to 49.
        /// </summary>
        private string Truncate(string value, int maxLength, StringBuilder processLog)
        {
            if (string.IsNullOrWhiteSpace(value))
                return value;

            if (value.Length > maxLength)
            {
                string truncatedValue = value[..maxLength];
                processLog.AppendLine($"Value '{value}'{_dryRunText} truncated to {truncatedValue}");
                return truncatedValue;
            }

            return value;
        }

        private bool TryParseDouble(ExcelCell cell, CultureInfo userCulture, StringBuilder processLog, string longName, out double result)
        {
            string cellValue = (string)cell.Value;

            // Text cells are parsed with the user's culture, so "1,5" reads as 1.5 under a culture
            // with a comma decimal separator; other cell types use the invariant culture. On
            // failure result is 0 and the row is logged as ignored.
            bool parsed = cell.CellType == RENBEBEX.BOL.Domain.Enums.Exports.CellValueType.Text
                ? double.TryParse(cellValue, userCulture, out result)
                : double.TryParse(cellValue, CultureInfo.InvariantCulture, out result);

            if (!parsed)
            {
                processLog.AppendLine($"Value '{cellValue}' for {longName} is not a number. Row{_dryRunText} ignored.");
                return false;
            }

            return true;
        }

        #endregion Methods
    }
}
