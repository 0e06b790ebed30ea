/*
 * Declares parsing of one spreadsheet row into an ObjectImportVariable. It takes the row number,
 * user culture, id and long name, and any existing variable. It also takes a name-to-id map of
 * variable types, ObjectImportUdfMapping columns, a process log, a dry-run flag and maximum long
 * and short name lengths.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.BOL.Interfaces.Services.Objects;

public interface IObjectImportVariableParsingService
{
    ObjectImportVariable ParseRow(int rowNumber, IEnumerable<ExcelCell> row, CultureInfo userCulture,
        int variableId, string longName, Variable? existingVariable,
        Dictionary<string, int> variableTypes, IEnumerable<ObjectImportUdfMapping> udfColumns,
        StringBuilder processLog, bool isDryRun, int variableLongNameMaxLength, int variableShortNameMaxLength);
}
