/*
 * Holds one value with its keys, text and date, all nullable, so a point may arrive only partly
 * filled.
 */
using System;

namespace RENBEBEX.BOL.Domain
{
    public class DataPoint
    {
        public int? SamplePointId { get; set; }
        public int? VariableId { get; set; }
        public int? SourceId { get; set; }
        public int? SampleTypeId { get; set; }
        public string DataQualifier { get; set; }
        public double? Value { get; set; }
        public string Text { get; set; }
        public DateTime? Date { get; set; }

    }
}
