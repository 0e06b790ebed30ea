/*
 * Holds one visit record as a flat set of settable properties: grid data, dates kept as strings,
 * number-format and language settings, flags, and lists of sample types, thresholds, threshold
 * instances, variable options, validations and cell comments. The constructor sets BCheckin to
 * true and gives every list property an empty list, so code reading a freshly built instance can
 * enumerate them without null checks. Callers then fill the values in through the public setters.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.MonitoringSchedules;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.ClientData.Variables;

namespace RENBEBEX.BOL.JSONData
{
    public class VisitRecordData
    {
        [Obsolete("This has been replaced for the new MP field, removed once release is finalised")]
        public VisitRecordData()
        {
            // BCheckin is the only flag given a non-default value; the other bools start false.
            BCheckin = true;
            Sources = new List<string>();
            Data = new List<List<string>>();
            Sampletypes = new List<SampleType>();
            Thresholds = new List<VisitThresholdSummary>();
            ThresholdInstances = new List<VisitThresholdSamplePoint>();
            Variableoptions = new List<VariableOption>();
            VariableValidation = new List<VariableValidation>();
            ACellComments = new List<VisitRecordCellComments>();
        }

        public string ErrorMessage { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// A list of string lists, started empty with no inner lists.
        /// </summary>
        public List<List<string>> Data { get; set; }
        public int Checkid { get; set; }
        public string Db { get; set; }
        public int Dbid { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// The Dt properties hold dates as text, so their format is whatever the code filling them
        /// writes.
        /// </summary>
        public string DtPlanned { get; set; }
        public string DtActual { get; set; }
        public double PerComplete { get; set; }
        public int Sourceid { get; set; }
        public string SDecimalSeperator { get; set; }
        public string SThousandSeperator { get; set; }
        public string SLanguageCode { get; set; }
        public string SLanguage { get; set; }
        public bool BExpectAllSampleTypes { get; set; }
        public bool BTreatCommasAsDecimals { get; set; }
        public bool BCheckin { get; set; }
        public string DtNextDate { get; set; }
        public string DtMaxDate { get; set; }
        public string DtMinDate { get; set; }
        public bool BMarkAsComplete { get; set; }
        public List<string> Sources { get; set; }
        public List<SampleType> Sampletypes { get; set; }
        public List<VisitThresholdSummary> Thresholds { get; set; }
        public List<VisitThresholdSamplePoint> ThresholdInstances { get; set; }
        public List<VariableOption> Variableoptions { get; set; }
        [Obsolete("This has been replaced for the new MP field, removed once release is finalised")]
        public List<VariableValidation> VariableValidation { get; set; }
        public List<VisitRecordCellComments> ACellComments { get; set; }

    }
}
