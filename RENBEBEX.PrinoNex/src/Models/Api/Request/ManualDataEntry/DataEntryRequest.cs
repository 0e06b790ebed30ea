/*
 * Fields for one manual data entry row: expected and physical limits, next and last readings held
 * both as text and as typed values, and variable, source, sample point and sample type ids. It
 * also carries comment and sample reference text, alert display state, the mde_thousand and
 * mde_decimal strings, and selection items.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.ManualDataEntry
{
    public class DataEntryRequest
    {
        public double? dMinExpected { get; set; }
        public double? dMaxExpected { get; set; }
        public string sNextReading { get; set; }
        public double? dNextReading { get; set; }
        public DateTime? dtNextReading { get; set; }
        public double? dPhysicalMax { get; set; }
        public double? dPhysicalMin { get; set; }
        public string sLastReading { get; set; }
        /// <summary>
        /// Unlike lSourceID, lSamplePointID and lSampleTypeID, this id is typed as a string.
        /// </summary>
        public string lVariableID { get; set; }
        public string sVariableName { get; set; }
        public int iVariableTypeID { get; set; }
        public DateTime? dtLastReading { get; set; }
        public double? dLastReading { get; set; }
        /// <summary>
        /// dtDate and dtTime are plain strings, unlike dtNextReading and dtLastReading, which are
        /// typed as DateTime.
        /// </summary>
        public string dtDate { get; set; }
        public int lSourceID { get; set; }
        public int lSamplePointID { get; set; }
        public string sText { get; set; }
        public string sComment { get; set; }
        public string dtTime { get; set; }
        public string sSampleRef { get; set; }
        public int lSampleTypeID { get; set; }
        public string alertWarningClass { get; set; }
        public bool? alertWarningVisible { get; set; }
        public string details { get; set; }
        public bool? mde_IsItReadyToCheckComplexValues { get; set; }
        public string mde_thousand{ get; set; }
        public string mde_decimal { get; set; }
        public bool? isInvalid { get; set; }
        public ICollection<object> selectionItems { get; set; }
    }
}
