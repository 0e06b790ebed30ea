/*
 * One auto import log line: a message code, optional string, integer and date values, with two
 * slots each for strings and dates, and the time it was added.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Extensions;
using System;

namespace RENBEBEX.BOL.Domain.Importers
{
    public class AutoImportLogItem
    {
        public AutoImportLogMessage Message { get; set; }
        public string StringValue { get; set; }
        public string StringValue2 { get; set; }
        public int? IntegerValue { get; set; }
        public DateTime? DateTimeValue { get; set; }
        public DateTime? DateTimeValue2 { get; set; }
        public DateTime AddedDate { get; set; }
    }
}
