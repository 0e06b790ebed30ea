/*
 * Tests CrystalReport's private SetupParameters, which copies saved report parameters onto the
 * Crystal ReportDocument. Each test builds a document with a date, a date-time and a text
 * parameter. It puts that document and a ReportSettings into a page object through private fields
 * and runs the method by reflection. It then reads back each parameter's first current value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using RENBEBEX.Reports;
using RENBEBEX.Reports.Domain;
using Xunit;

namespace RENBEBEX.Tests.Reports
{
    public class CrystalReportParameterTests
    {
        /// <summary>
        /// Saved pairs are added to ReportParameters in the order given. The fields sit at index 0
        /// StartDate, 1 EndTime and 2 Site.
        /// </summary>
        private static ReportDocument SetupParameters(params KeyValuePair<string, string>[] saved)
        {
            var document = new ReportDocument();
            document.ParameterFields.Add(new ParameterField { Name = "StartDate", ParameterValueType = ParameterValueKind.DateParameter });
            document.ParameterFields.Add(new ParameterField { Name = "EndTime", ParameterValueType = ParameterValueKind.DateTimeParameter });
            document.ParameterFields.Add(new ParameterField { Name = "Site", ParameterValueType = ParameterValueKind.StringParameter });

            // Built without the page's constructor: System.Web's set-up would take over the test domain's
            // configuration (the repository tests read appSettings from it).
            var page = (CrystalReport)FormatterServices.GetUninitializedObject(typeof(CrystalReport));
            var reportSettings = new ReportSettings();
            foreach (var pair in saved)
            {
                reportSettings.ReportParameters.Add(pair);
            }
            // These names must match CrystalReport's private fields; if a field is renamed,
            // GetField returns null and this line throws.
            typeof(CrystalReport).GetField("_reportSettings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, reportSettings);
            typeof(CrystalReport).GetField("_reportDocument", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, document);
            try
            {
                typeof(CrystalReport).GetMethod("SetupParameters", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
            }
            catch (TargetInvocationException ex)
            {
                // Reflection wraps anything SetupParameters throws in TargetInvocationException.
                // Rethrowing the inner exception lets tests assert on its own type, such as
                // FormatException.
                throw ex.InnerException;
            }
            return document;
        }

        private static object Value(ReportDocument document, int index)
        {
            var values = ((ParameterField)document.ParameterFields[index]).CurrentValues;
            // Gives null when SetupParameters set no current value, otherwise the first discrete
            // value.
            return values.Count == 0 ? null : ((ParameterDiscreteValue)values[0]).Value;
        }

        [Fact]
        public void DateParameters_AreParsed_OthersPassedAsText_MatchedIgnoringCase()
        {
            // The keys differ in case from the field names. Site gets a date-like string that must
            // stay text, because Site is a string parameter.
            ReportDocument document = SetupParameters(
                new KeyValuePair<string, string>("startdate", "2026-03-01"),
                new KeyValuePair<string, string>("ENDTIME", "2026-03-02 13:45:00"),
                new KeyValuePair<string, string>("Site", "2026-03-01"));

            Assert.Equal(new DateTime(2026, 3, 1), Value(document, 0));
            Assert.Equal(new DateTime(2026, 3, 2, 13, 45, 0), Value(document, 1));
            Assert.Equal("2026-03-01", Value(document, 2));
        }

        [Fact]
        public void ParameterWithoutSavedValue_IsLeftUnset()
        {
            // Only Site has a saved value, so StartDate at index 0 is expected to have no current
            // value at all.
            ReportDocument document = SetupParameters(new KeyValuePair<string, string>("Site", "North"));

            Assert.Null(Value(document, 0));
            Assert.Equal("North", Value(document, 2));
        }

        [Fact]
        public void DateParameter_WithText_Throws()
        {
            // A date parameter given text that does not parse as a date is expected to throw
            // FormatException.
            Assert.Throws<FormatException>(() => SetupParameters(new KeyValuePair<string, string>("StartDate", "not a date")));
        }
    }
}
