/*
 * Declares parsing of one spreadsheet row into a sample point import result. It takes the row
 * number, user culture, target id and long name, and any existing sample point. It also takes
 * contacts and sample point types as id-name pairs, ObjectImportUdfMapping columns, a process log
 * and a dry-run flag.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.Domain.Exports;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Services.Objects;

public interface IObjectImportSamplePointParsingService
{
    ObjectImportSamplePointParsingResult ParseRow(int rowNumber, IEnumerable<ExcelCell> row, CultureInfo userCulture,
        int samplePointId, string longName, SamplePoint? existingSamplePoint,
        IEnumerable<KeyValuePair<int, string>> contacts, IEnumerable<KeyValuePair<int, string>> samplePointTypes,
        IEnumerable<ObjectImportUdfMapping> udfColumns, StringBuilder processLog, bool isDryRun);
}
