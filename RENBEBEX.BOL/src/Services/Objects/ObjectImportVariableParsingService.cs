/*
 * Turns one spreadsheet row into a variable import candidate, returning null when a check rejects
 * the row or when an existing variable shows no changes. ParseRow resolves the variable type,
 * parses numeric cells, checks ranges, colour format and name lengths, truncates free text, and
 * appends every message to the caller's log. Failed parses, unknown types and over-long names
 * reject the row. Out-of-range multipliers, min/max clashes and bad colours instead fall back to
 * the existing variable's values, or null for a new one. Name length limits come from the caller.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using VariableType = RENBEBEX.BOL.Domain.Enums.Variables.VariableType;

namespace RENBEBEX.BOL.Services.Objects
{
    public class ObjectImportVariableParsingService : IObjectImportVariableParsingService
    {
        #region Fields

        /// <summary>
        /// Accepts a hash followed by exactly six hex digits in either case, e.g. "#1A2b3C"; a
        /// short form such as "#FFF" fails.
        /// </summary>
        private const string _colourValidationExpression = "^#[0-9a-fA-F]{6}$";
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Both dry-run fields are set at the start of each ParseRow call and read by the helpers,
        /// so they reflect the most recent call.
        /// </summary>
        private string _dryRunText = string.Empty;
        private string _dryRunNotText = " not ";

        #endregion Fields

        #region Constructors

        public ObjectImportVariableParsingService(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Parse a row from provided Excel file into a Variable object
        /// An invalid row will result in the returned value being null
        /// </summary>
        public ObjectImportVariable ParseRow(
            int rowNumber,
            IEnumerable<ExcelCell> row,
            CultureInfo userCulture,
            int variableId,
            string longName,
            Variable existingVariable,
            Dictionary<string, int> variableTypes,
            IEnumerable<ObjectImportUdfMapping> udfColumns,
            StringBuilder log,
            bool isDryRun,
            int variableLongNameMaxLength,
            int variableShortNameMaxLength)
        {
            _dryRunText = isDryRun ? " will be" : string.Empty;
            // In a dry run a fallback message reads "Values will not be updated.", otherwise
            // "Values not updated.".
            _dryRunNotText = isDryRun ? " will not be" : " not";

            List<bool> invalidRow = [];

            string variableTypeName = (string)row.ElementAt((int)ObjectImportVariableFileColumn.VariableType).Value;
            VariableType variableType = VariableType.General;
            // The initial General is overwritten by the out argument; a blank type yields General
            // and keeps the row, while an unknown one rejects it.
            invalidRow.Add(!TryParseVariableType(variableTypeName, longName, variableTypes, log, out variableType));

            double? lessThanMultiplier = null;
            // Unlike the other numeric cells, this call runs even for a blank cell, which the
            // helper treats as valid with a null multiplier.
            invalidRow.Add(!TryParseLessThanMultiplier(row.ElementAt((int)ObjectImportVariableFileColumn.LessThanMultiplier), userCulture, existingVariable, log, longName, out lessThanMultiplier));

            double? physicalMinimum = null;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportVariableFileColumn.PhysicalMin).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportVariableFileColumn.PhysicalMin), userCulture, log, longName, out physicalMinimum));

            double? physicalMaximum = null;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportVariableFileColumn.PhysicalMax).Value))
                invalidRow.Add(!TryParseDouble(row.ElementAt((int)ObjectImportVariableFileColumn.PhysicalMax), userCulture, log, longName, out physicalMaximum));

            // Equal values also count as a clash, e.g. min 5 and max 5. Both limits then revert
            // together to the existing variable's values, or null for a new variable, and the row
            // stays valid.
            if (physicalMinimum.HasValue && physicalMaximum.HasValue && physicalMinimum >= physicalMaximum)
            {
                log.AppendLine($"{_translationService.GetTranslation("PhysicalMin")} is greater than {_translationService.GetTranslation("PhysicalMax")} on {_translationService.GetTranslation("Variable")} {longName}. Values{_dryRunNotText} updated.");
                physicalMinimum = existingVariable?.PhysicalMin;
                physicalMaximum = existingVariable?.PhysicalMax;
            }

            // A blank colour becomes null; a badly formed one is logged and replaced by the
            // existing colour without rejecting the row.
            string colour = (string)row.ElementAt((int)ObjectImportVariableFileColumn.Colour).Value;
            if (string.IsNullOrWhiteSpace(colour))
                colour = null;
            else if (!Regex.IsMatch(colour, _colourValidationExpression))
            {
                log.AppendLine($"{colour} is not a valid colour on {_translationService.GetTranslation("Variable")} {longName}. Value{_dryRunNotText} updated.");
                colour = existingVariable?.Colour;
            }

            int? decimalPlaces = null;
            if (!string.IsNullOrWhiteSpace((string)row.ElementAt((int)ObjectImportVariableFileColumn.DecimalPlaces).Value))
                invalidRow.Add(!TryParseInt(row.ElementAt((int)ObjectImportVariableFileColumn.DecimalPlaces), userCulture, log, longName, out decimalPlaces));

            // Long name length is enforced only for a new variable or when the trimmed name
            // differs from the stored one, so an existing variable whose stored name already
            // exceeds the limit is not rejected for it.
            bool newVariableWithLongName = existingVariable == null;
            bool changedVariableLongName = existingVariable != null && (existingVariable?.LongName ?? string.Empty).Trim() != longName.Trim();

            if ((newVariableWithLongName || changedVariableLongName) && longName.Length > variableLongNameMaxLength)
            {
                log.AppendLine($"Long name '{longName}' on row {rowNumber} exceeds maximum length of {variableLongNameMaxLength} characters. Row will be ignored.");
                invalidRow.Add(true);
            }

            // A blank short name falls back to the long name cut to variableShortNameMaxLength; as
            // with the long name, length is checked only for a new variable or a changed trimmed
            // short name.
            string shortName = (string)row.ElementAt((int)ObjectImportVariableFileColumn.ShortName).Value;
            if (string.IsNullOrWhiteSpace(shortName))
                shortName = Truncate(longName, variableShortNameMaxLength, log);

            bool changedVariableShortName = !newVariableWithLongName && (existingVariable?.ShortName ?? string.Empty).Trim() != shortName.Trim();

            if ((newVariableWithLongName || changedVariableShortName) && shortName.Length > variableShortNameMaxLength)
            {
                log.AppendLine($"Short name '{shortName}' on row {rowNumber} exceeds maximum length of {variableShortNameMaxLength} characters. Row will be ignored.");
                invalidRow.Add(true);
            }

            // Comment, CAS number and field instruction are cut to 1000, 100 and 1000 characters
            // with a log line each and never reject the row.
            string comment = Truncate((string)row.ElementAt((int)ObjectImportVariableFileColumn.Comment).Value, 1000, log);
            string casNumber = Truncate((string)row.ElementAt((int)ObjectImportVariableFileColumn.CASNumber).Value, 100, log);
            string fieldInstruction = Truncate((string)row.ElementAt((int)ObjectImportVariableFileColumn.FieldInstruction).Value, 1000, log);

            if (!invalidRow.Any(x => x))
            {
                ObjectImportVariable variable = new()
                {
                    VariableId = variableId,
                    LongName = longName,
                    ShortName = shortName,
                    LessThanMultiplier = lessThanMultiplier,
                    PhysicalMinimum = physicalMinimum,
                    PhysicalMaximum = physicalMaximum,
                    UnitName = (string)row.ElementAt((int)ObjectImportVariableFileColumn.Unit).Value,
                    DecimalPlaces = decimalPlaces,
                    Comment = comment,
                    CasNumber = casNumber,
                    VariableType = variableType,
                    Colour = colour,
                    FieldInstruction = fieldInstruction
                };

                // Every mapped user-defined column adds an entry under its UDF id, truncated to
                // 100 characters, with null stored as an empty string.
                foreach (ObjectImportUdfMapping udfColumn in udfColumns)
                {
                    string udfValue = (string)row.ElementAt(udfColumn.ColumnIndex).Value;
                    if (!string.IsNullOrWhiteSpace(udfValue))
                        udfValue = Truncate(udfValue, 100, log);

                    variable.UserDefinedValues.Add(new KeyValuePair<int, string>(udfColumn.UdfId, udfValue ?? string.Empty));
                }

                if (existingVariable != null)
                {
                    var changedProperties = variable.DetectedChanges(existingVariable, udfColumns);
                    if (changedProperties.Any())
                    {
                        // The heading is inserted at index 0 of the whole builder, ahead of
                        // anything already in it.
                        log.Insert(0, $"Checking {_translationService.GetTranslation("Variable")} on row {rowNumber} - {longName} from import file.\r\n");
                        foreach (var changedProperty in changedProperties)
                        {
                            string changedPropertyValue = changedProperty.NewValue;
                            // Only the variable type's new value is itself a translation key;
                            // other values are logged as they are.
                            if (changedProperty.Field == nameof(ObjectImportVariable.VariableType))
                                changedPropertyValue = _translationService.GetTranslation(changedPropertyValue);

                            log.AppendLine($"Detected '{_translationService.GetTranslation(changedProperty.Field)}' change to '{changedPropertyValue}'");
                        }
                    }
                    else
                    {
                        // An unchanged variable returns null; the heading is added only when
                        // earlier checks logged something.
                        if (log.Length == 0)
                            log.Clear();
                        else
                            log.Insert(0, $"Checking {_translationService.GetTranslation("Variable")} on row {rowNumber} - {longName} from import file.\r\n");

                        variable = null;
                    }
                }

                // A new variable is returned without any change detection.
                return variable;
            }

            return null;
        }

        /// <summary>
        /// Keeps the first maxLength characters and logs both values; null or whitespace input is
        /// returned unchanged. For example, a 120-character CAS number becomes its first 100
        /// characters.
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

        private bool TryParseInt(ExcelCell cell, CultureInfo userCulture, StringBuilder processLog, string longName, out int? result)
        {
            string cellValue = (string)cell.Value;

            // Text cells use the user's culture and other cells the invariant culture; on failure
            // the out value is null and the row is logged as ignored.
            bool parsed = cell.CellType == RENBEBEX.BOL.Domain.Enums.Exports.CellValueType.Text
                ? int.TryParse(cellValue, userCulture, out int intResult)
                : int.TryParse(cellValue, CultureInfo.InvariantCulture, out intResult);

            if (parsed)
            {
                result = intResult;
                return true;
            }

            result = null;
            processLog.AppendLine($"Value '{cellValue}' for {longName} is not a number. Row{_dryRunText} ignored.");
            return false;
        }

        private bool TryParseDouble(ExcelCell cell, CultureInfo userCulture, StringBuilder processLog, string longName, out double? result)
        {
            string cellValue = (string)cell.Value;

            // Same culture choice and failure handling as TryParseInt, but producing a double.
            bool parsed = cell.CellType == RENBEBEX.BOL.Domain.Enums.Exports.CellValueType.Text
                ? double.TryParse(cellValue, userCulture, out double doubleResult)
                : double.TryParse(cellValue, CultureInfo.InvariantCulture, out doubleResult);

            if (parsed)
            {
                result = doubleResult;
                return true;
            }

            result = null;
            processLog.AppendLine($"Value '{cellValue}' for {longName} is not a number. Row{_dryRunText} ignored.");
            return false;
        }

        private bool TryParseLessThanMultiplier(ExcelCell cell, CultureInfo userCulture, Variable existingVariable, StringBuilder processLog, string longName, out double? lessThanMultiplier)
        {
            // The accepted range is 0 to 1 inclusive: 0.5 passes, while 1.5 is logged and replaced
            // by the existing multiplier (null for a new variable) and still returns true. A parse
            // failure returns false with a null value.
            if (!string.IsNullOrWhiteSpace((string)cell.Value))
            {
                bool parsed = TryParseDouble(cell, userCulture, processLog, longName, out lessThanMultiplier);
                if (parsed && (lessThanMultiplier < 0 || lessThanMultiplier > 1))
                {
                    processLog.AppendLine($"{_translationService.GetTranslation("LessThanMultiplier")} invalid on {_translationService.GetTranslation("Variable")} {longName}. Value{_dryRunNotText} updated.");
                    lessThanMultiplier = existingVariable?.LessThanMultiplier;
                }

                return parsed;
            }

            lessThanMultiplier = null;
            return true;
        }

        private bool TryParseVariableType(string variableTypeName, string longName, Dictionary<string, int> variableTypes, StringBuilder processLog, out VariableType result)
        {
            if (string.IsNullOrWhiteSpace(variableTypeName))
            {
                processLog.AppendLine($"Missing {_translationService.GetTranslation("VariableType")} for {longName}. {_translationService.GetTranslation("General")}{_dryRunText} used.");
                result = VariableType.General;
                return true;
            }

            // A type name must match a dictionary key under the dictionary's own comparer, and the
            // stored integer is cast straight to the enum.
            if (!variableTypes.ContainsKey(variableTypeName))
            {
                processLog.AppendLine($"Unknown {_translationService.GetTranslation("VariableType")} '{variableTypeName}' for {longName}. Row{_dryRunText} ignored.");
                result = VariableType.General;
                return false;
            }

            result = (VariableType)variableTypes[variableTypeName];
            return true;
        }

        #endregion Methods
    }
}
