/*
 * Reads and writes application settings stored as name/value rows in tblOptions, where sDefault
 * holds the option name and sLocal holds its text value. Single-value getters each look up one row
 * and turn its text into a bool or int, with a fallback when the row is missing or cannot be
 * parsed. LoadWebOptions maps the full list from sp_ListOptions onto an Options object.
 * SaveOptions writes the same keys back through usp_SaveOptionValue. Loading and saving must agree
 * on text formats, for example "True"/"False" for flags and "Yes"/"No" for the approval settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class OptionsRepository : baseMP5DBRepository, IOptionsRepository
    {
        public OptionsRepository(int databaseId) : base(databaseId)
        {
        }

        public OptionsRepository(ISettings settings) : base(settings)
        {
        }

        public List<string> GetInvalidFileTypes()
        {
            // First() throws InvalidOperationException if the exclusion-list row is missing. For a
            // value like "*.exe;*.bat", removing the asterisks and splitting on ';' gives [".exe",
            // ".bat"], and a trailing ';' adds an empty entry.
            var options = MP5DB.tblOptions.Where(o => o.sDefault == "Importer File Type Exclusion List")
                .Select(o => o.sLocal)
                .First();
                
            options = options.Replace("*", "");

            var extensions = options.Split(';').ToList();

            return extensions;
        }

        public bool IsFileTypeOnExclusionList(string fileExtension)
        {
            var list = GetInvalidFileTypes();
            // This is a case-insensitive substring match, not an equality test: ".xls" matches an
            // entry ".xlsx", and an empty fileExtension matches every entry because IndexOf("")
            // returns 0.
            return list.FindAll(s => (s.IndexOf(fileExtension, StringComparison.OrdinalIgnoreCase) >= 0)).Any();
        }

        public bool UseVariableLongNamesInGraphs()
        {
            // This defaults to false: only a row whose value equals "true", ignoring case, turns
            // it on.
            var result = MP5DB.tblOptions.FirstOrDefault(v => v.sDefault == "WEB_VariableLongNameGraph");
            return result != null &&
                   string.Equals(result.sLocal, "true", StringComparison.InvariantCultureIgnoreCase);
        }

        public bool UseSamplePointLongNameInGraphs()
        {
            // Unlike the variable setting above, this defaults to true: only a value equal to
            // "FALSE", ignoring case, turns it off.
            var useSpNameInGraphs = MP5DB.tblOptions.Where(options => options.sDefault == "WEB_SPLongNameGraph")
                .FirstOrDefault();

            if (useSpNameInGraphs != null
                && useSpNameInGraphs.sLocal.ToUpperInvariant() == "FALSE")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A missing row or a non-numeric value gives the 50 fallback.
        /// </summary>
        public int VariableLongNameGetMaximumLength()
        {
            var len = MP5DB.tblOptions.FirstOrDefault(v => v.sDefault == "Variable Long Name Max Length");

            int result;
            // NumberStyles.Integer allows surrounding spaces and a leading sign, so " 60 " gives
            // 60, and "-5" is returned as -5 rather than the fallback.
            if (len != null && int.TryParse(len.sLocal, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return 50;
        }

        /// <summary>
        /// As with the long-name length, a missing row or a non-numeric value falls back to 20.
        /// </summary>
        public int VariableShortNameGetMaximumLength()
        {
            var len = MP5DB.tblOptions.FirstOrDefault(v => v.sDefault == "Variable Short Name Max Length");

            int result;
            if (len != null && int.TryParse(len.sLocal, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }

            return 20;
        }

        public int GetSqlImporterDbTimeoutInSeconds()
        {
            // A missing or non-numeric row gives null and therefore 900 seconds. A value like
            // "1800" returns 1800.
            var timeoutInSecondsForImports = this.GetIntegerOptionsValue("SQLImporterDBTimeoutInSeconds");

            if (timeoutInSecondsForImports == null)
            {
                return 900;
            }

            return (int)timeoutInSecondsForImports;
        }

        public int? GetIntegerOptionsValue(string optionName)
        {
          
            var toRetVal = 0;

            // The local keeps its name as written, but it holds whatever row matches optionName.
            var antiForgeryOption = MP5DB.tblOptions.Where(x => x.sDefault == optionName)
            .FirstOrDefault();

            var successfulParse = false;

            if (antiForgeryOption != null)
            {
                // This uses the current-culture TryParse overload, unlike the length getters,
                // which parse with the invariant culture.
                successfulParse = int.TryParse(antiForgeryOption.sLocal, out toRetVal);
            }
            
            if(successfulParse)
            {
                return toRetVal;
            }

            // Both a missing row and an unparseable value give null, so callers cannot tell those
            // two cases apart.
            return null;
        }

        public Options LoadWebOptions()
        {
            // 10000 stays the graphing limit unless a WEB_MaxGraphingRecords row parses as an int.
            var options = new Options { MaxGraphingRecords = 10000 };

            var dbOptions = ListOptions();

            // If the list holds two rows with the same name, the later row overwrites the earlier
            // one's value.
            foreach (var o in dbOptions)
            {
                if (o.Default == "Use Secondary Coordinates for Mapping")
                {
                    options.UseSecMappingCoords = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "WEB_MaxGraphingRecords")
                {
                    int parsed = 0;
                    if (!int.TryParse(o.Local, out parsed))
                    {
                        // Skipping leaves the 10000 default in place. The remaining checks in this
                        // pass cannot match anyway, since this row's name is already known.
                        continue;
                    }
                    options.MaxGraphingRecords = parsed;
                }

                if (o.Default == "WEB_SPLongNameGraph")
                {
                    options.UseSPLongNameGraph = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "WEB_SPLongNameMDE")
                {
                    options.UseSPLongNameMDE = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "WEB_SPLongNameMPField")
                {
                    options.UseSPLongNameMpField = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "FieldVariableLongName")
                {
                    options.UseVariableLongNameInField = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "FieldEnableAdhocQaQc")
                {
                    options.EnableAdhocQaQcInField = o.Local.ToUpperInvariant() == "TRUE";
                }
                if (o.Default == "FieldEnableAdhocSampling")
                {
                    options.EnableAdhocSamplingInField = o.Local.ToUpperInvariant() == "TRUE";
                }

                if (o.Default == "WEB_VariableLongNameGraph")
                {
                    options.UseVariableLongNameGraph = o.Local.ToUpperInvariant() == "TRUE";
                }
                if (o.Default == "Automatically Approve MP Field Data Entry")
                {
                    // The three "!= NO" settings default to true: any value except "No", ignoring
                    // case, including an empty string, counts as enabled.
                    options.AutomaticallyApproveMPFieldDataEntry = o.Local.ToUpperInvariant() != "NO";
                }
                if (o.Default == "Automatically Approve MP Web Data Entry")
                {
                    options.AutomaticallyApprovePrinoNexDataEntry = o.Local.ToUpperInvariant() != "NO";
                }
                if (o.Default == "WEB_TimeFieldCompulsory")
                {
                    options.TimeFieldCompulsory = o.Local.ToUpperInvariant() != "NO";
                }
            }

            return options;
        }

        public void SaveOptions(Options options)
        {
            // This flag is saved as lowercase "true"/"false". The others use Convert.ToString,
            // which gives "True"/"False", and LoadWebOptions reads both forms because it
            // upper-cases before comparing.
            var local = (options.UseSecMappingCoords) ? "true" : "false";

            SaveOptionValue("Use Secondary Coordinates for Mapping", local, null);
            SaveOptionValue(
                "WEB_MaxGraphingRecords",
                Convert.ToString(options.MaxGraphingRecords, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "WEB_SPLongNameGraph",
                Convert.ToString(options.UseSPLongNameGraph, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "WEB_SPLongNameMDE",
                Convert.ToString(options.UseSPLongNameMDE, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "WEB_SPLongNameMPField",
                Convert.ToString(options.UseSPLongNameMpField, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "FieldVariableLongName",
                Convert.ToString(options.UseVariableLongNameInField, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "FieldEnableAdhocQaQc",
                Convert.ToString(options.EnableAdhocQaQcInField, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "FieldEnableAdhocSampling",
                Convert.ToString(options.EnableAdhocSamplingInField, CultureInfo.InvariantCulture),
                null);
            SaveOptionValue(
                "WEB_VariableLongNameGraph",
                Convert.ToString(options.UseVariableLongNameGraph, CultureInfo.InvariantCulture),
                null);
            // These three settings go through ToYesNo because LoadWebOptions treats every value
            // except "NO" as true.
            SaveOptionValue(
                "Automatically Approve MP Web Data Entry",
                ToYesNo(options.AutomaticallyApprovePrinoNexDataEntry),
                null);
            SaveOptionValue(
                "Automatically Approve MP Field Data Entry",
                ToYesNo(options.AutomaticallyApproveMPFieldDataEntry),
                null);
            SaveOptionValue(
                "WEB_TimeFieldCompulsory",
                ToYesNo(options.TimeFieldCompulsory),
                null);
        }

        public string ToYesNo(bool value)
        {
            return value == false ? "No" : "Yes";
        }

        public List<Option> ListOptions()
        {
            // Each row from sp_ListOptions is mapped to an Option, and ToList runs the query once
            // so the caller gets a fixed list.
            var data = MP5DB.sp_ListOptions().Select(ol => new Option(ol));
            return data.ToList();
        }

        public void SaveOptionValue(string psDefault, string psLocal, string psPlural)
        {
            // SaveOptions always passes null for psPlural.
            MP5DB.usp_SaveOptionValue(psDefault, psLocal, psPlural);
        }
    }
}
