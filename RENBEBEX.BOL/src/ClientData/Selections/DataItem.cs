/*
 * Holds one data item: IDs and display names for its sample point, variable and source, a date, a
 * text value, sample and lab references, a comment and a qualifier.
 */
using System;
using System.Web;

namespace RENBEBEX.BOL.ClientData.Selections
{
    public class DataItem
    {
        public int SamplePointId { get; set; }
        public string Site { get; set; }
        public string SamplePointLongName { get; set; }
        public int VariableId { get; set; }
        public string VariableWithUnit { get; set; }
        public int SourceId { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Date is not nullable, so an unset item reads DateTime.MinValue. DataId is a long, while
        /// the other IDs are ints.
        /// </summary>
        public DateTime Date { get; set; }
        public string Text { get; set; }
        public string SampleRef { get; set; }
        public string SampleType { get; set; }
        public string LabRef { get; set; }
        public long DataId { get; set; }
        public string SampleComment { get; set; }
        public string DataQualifier { get; set; }
    }
}
