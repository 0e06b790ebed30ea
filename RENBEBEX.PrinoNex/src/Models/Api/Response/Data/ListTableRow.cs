/*
 * One row of a data list table: site, sample point, variable, source, date, the value as text and
 * as an optional number, tag, sample and lab references, id, comment, breach limit and info, and
 * data qualifier.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class ListTableRow
    {
        public string Site { get; set; }
        public string SamplePoint { get; set; }
        public string Variable { get; set; }
        public string Source { get; set; }
        public DateTime Date { get; set; }
        public string Value { get; set; }
        public double? NumericValue { get; set; }
        public string Tag { get; set; }
        public string SampleRef { get; set; }
        public string SampleType { get; set; }
        public string LabRef { get; set; }
        public long Id { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// ListTablePageResponse collects BreachLimit values, distinct and sorted, into its
        /// Breaches list; a null value means the row adds nothing to that list.
        /// </summary>
        public int? BreachLimit { get; set; }
        public string BreachInfo { get; set; }
        public string DataQualifier { get; set; }
    }
}
