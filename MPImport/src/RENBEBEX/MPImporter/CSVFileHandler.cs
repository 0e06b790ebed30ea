/*
 * Reads a delimited text file with the LumenWorks CsvReader and either classifies its layout or
 * rebuilds its text with an extra Site column. DetectFormatAndIdentifyHeaderRow finds the first
 * record holding a date alias, reports its record number through a ref argument, and returns
 * "LIST" when that record also holds a value alias, otherwise "VAR". AddSiteColumnIfDoesNotExist
 * takes such a header record number and re-reads the file record by record. It inserts a Site
 * header and empty cells before the sample point column unless a site alias header is present.
 * TimestampHandler puts a bracketed timestamp at the end of a file name.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using LumenWorks.Framework.IO.Csv;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using RENBEBEX.Utilities;

namespace RENBEBEX.MPImporter
{
    /// <summary>
    /// Both methods open FilePath with the reader settings below, so these properties must be set
    /// before either method is called.
    /// </summary>
    public class CsvFileHandler
    {
        public string FilePath { get; set; }
        /// <summary>
        /// Code page number passed to Encoding.GetEncoding when the file is opened.
        /// </summary>
        public int Encoding { get; set; }
        /// <summary>
        /// Chooses which stored date and value aliases the format detection loads.
        /// </summary>
        public int AutoImportId { get; set; }
        /// <summary>
        /// Seperator, Quote and Escape configure the reader and are also used to re-quote values
        /// when output rows are rebuilt.
        /// </summary>
        public char Seperator { get; set; }
        public char Quote { get; set; }
        public char Escape { get; set; }
        public char Comment { get; set; }
        /// <summary>
        /// Passed to DalManager to get the database context the alias lookups run against.
        /// </summary>
        public ISettings Settings { get; set; }
        public ValueTrimmingOptions TrimOption { get; set; }

        #region Add Site Column If Column Doesn't Exist

        /// <summary>
        /// Returns the whole file as text, one rebuilt record per line, with each line ending in
        /// Environment.NewLine, the last one included. The siteColumnFound flag and sample point
        /// index live across the loop, so what earlier records set governs later records.
        /// </summary>
        public string AddSiteColumnIfDoesNotExist(int headerRowLineNumber, List<string> siteAliases, List<string> samplePointAliases, tblOption siteOption)
        {
            // Counts records returned by the reader, not physical lines, starting at 1 for the
            // first record because the reader is built without a header.
            int lineNumber = 0;
            StreamReader fsStreamReader = new System.IO.StreamReader(FilePath, System.Text.Encoding.GetEncoding(Encoding));
            int? samplePointColumnIndex = null;
            string fileOutput = string.Empty;
            using (var csv = new CsvReader(fsStreamReader, false, Seperator, Quote, Escape, Comment, TrimOption))
            {
                // Records with fewer fields than fieldCount yield empty strings for the missing
                // cells instead of failing.
                csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;

                bool siteColumnFound = false;
                // Read once, so every record is rebuilt with this many columns.
                int fieldCount = csv.FieldCount;
                while (csv.ReadNextRecord())
                {
                    lineNumber = lineNumber + 1;
                    string outputLine = GetDataRow(csv, lineNumber, fieldCount, headerRowLineNumber, ref siteColumnFound, ref samplePointColumnIndex, siteAliases, samplePointAliases);
                    outputLine = AddSiteColumnIfNecessary(lineNumber, headerRowLineNumber, outputLine, siteColumnFound, samplePointColumnIndex, siteOption);
                    fileOutput = fileOutput + outputLine + Environment.NewLine;
                }
            }

            return fileOutput;
        }

        #region Get Data Row
        /// <summary>
        /// Joins the record's cells back into one separator-delimited string and updates the shared
        /// flags through ref. Null alias lists are treated as empty, so nothing matches.
        /// </summary>
        private string GetDataRow(CsvReader csv, int currentLineNumber, int fieldCount, int headerRowLineNumber, ref bool siteColumnFound, ref int? samplePointColumnIndex, List<string> siteAliases, List<string> samplePointAliases)
        {
            string outputLine = null;
            if(siteAliases==null)
            {
                siteAliases = new List<string>();
            }
            if (samplePointAliases == null)
            {
                samplePointAliases = new List<string>();
            }
            for (int columnIndex = 0; columnIndex <= fieldCount - 1; columnIndex++)
            {
                var csvValue = csv[columnIndex];

                //If there is a user specified Site column header and no Site column already exists.
                if (currentLineNumber == headerRowLineNumber && siteAliases.Any(siteAlias => siteAlias.ToUpperInvariant() == csvValue.ToUpperInvariant()))
                {
                    // Set only on the header record, it stays true for every later record because
                    // the flag is passed by ref from the caller's loop.
                    siteColumnFound = true;
                }

                if (outputLine != null)
                {
                    outputLine = outputLine + Seperator;
                }
                else
                {
                    outputLine = string.Empty;
                }
                var cellValue = csv[columnIndex];
                if (cellValue.IndexOf(Seperator) >= 0)
                {
                    // With separator ',', quote '"' and escape '"', the value a"b,c becomes
                    // "a""b,c".
                    cellValue = Quote + cellValue.Replace(Quote.ToString(), Escape.ToString() + Quote) + Quote;
                }
                outputLine = outputLine + cellValue;

                // Once a site header has been seen, the sample point index is no longer updated.
                if (!siteColumnFound)
                {
                    //If there is a user specified sample point alias.
                    if (samplePointAliases.Any(samplePointAlias => samplePointAlias.ToUpperInvariant() == csv[columnIndex].ToString().ToUpperInvariant()))
                    {
                        // This check runs on every record, not only the header, and a later
                        // matching column replaces an earlier index.
                        samplePointColumnIndex = columnIndex;
                    }
                }
            }
            return outputLine;
        }
        #endregion

        #region Add Site Column If Necessary
        /// <summary>
        /// With header Date,SamplePoint,Value and sample point index 1, the header becomes
        /// Date,Site,SamplePoint,Value and a data row d,SP1,5 becomes d,,SP1,5. Nothing is inserted
        /// when a site column was found or no sample point column is known.
        /// </summary>
        private string AddSiteColumnIfNecessary(int currentLineNumber, int headerRowLineNumber, string outputLine, bool siteColumnFound, int? samplePointColumnIndex, tblOption siteOption)
        {
            // Splitting on the separator ignores quoting, so a quoted value that contains the
            // separator is split here and may shift the insert position; such values carry the
            // quote characters added back when the row was built.
            string[] splitOutputLine = outputLine.Split(Seperator);
            outputLine = string.Empty;

            for (int splitColumnIndex = 0; splitColumnIndex <= splitOutputLine.Length - 1; splitColumnIndex++)
            {
                if (splitColumnIndex != 0)
                {
                    outputLine = outputLine + Seperator;
                }

                // GetValueOrDefault yields 0 for a null index, so the null check keeps column 0
                // from matching when no sample point column exists.
                if (currentLineNumber == headerRowLineNumber && !siteColumnFound && splitColumnIndex == samplePointColumnIndex.GetValueOrDefault() && samplePointColumnIndex != null)
                {
                    //Add Site column before column with idxSamplePoint.
                    string siteLabel = "Site";
                    // The label falls back from sLocal to sPlural to "Site", skipping blank or
                    // whitespace values.
                    if (siteOption != null)
                    {
                        if(!string.IsNullOrWhiteSpace(siteOption.sLocal))
                        {
                            siteLabel = siteOption.sLocal;
                        }
                        else if (!string.IsNullOrWhiteSpace(siteOption.sPlural))
                        {
                            siteLabel = siteOption.sPlural;
                        }
                    }
                    outputLine = outputLine + siteLabel + Seperator;

                }

                else if (currentLineNumber != headerRowLineNumber && !siteColumnFound && splitColumnIndex == samplePointColumnIndex.GetValueOrDefault() && samplePointColumnIndex != null)
                {
                    //Add empty column for sites before column with idxSamplePoint.
                    outputLine = outputLine + Seperator;
                }
                outputLine = outputLine + splitOutputLine[splitColumnIndex];
            }
            return outputLine;
        }
        #endregion

        #endregion

        #region Detect File Format and Identify Row Number where header with data type row is found

        /// <summary>
        /// Throws HeaderRowNotFoundException when no record contains a date alias; otherwise
        /// headerRowLineNumber is the 1-based record number of the first matching record.
        /// </summary>
        public string DetectFormatAndIdentifyHeaderRow(ref int headerRowLineNumber)
        {
            DataDBContext dalMP = DalManager.MP5DAL(Settings);
            // Aliases stored for this AutoImportId extend the built-in "Date" and "Value" names
            // below.
            List<usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result> variableDateAliases = dalMP.usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport((int)ObjectType.Auto_Imports_Variable, (int)AliasType.Date, AutoImportId).ToList();
            List<usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result> variableValueAliases = dalMP.usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport((int)ObjectType.Auto_Imports_Variable, (int)AliasType.Value, AutoImportId).ToList();

            List<string> defaultVariableDate = new List<string>();
            defaultVariableDate.Add("Date");
            List<string> defaultVariableValue = new List<string>();
            defaultVariableValue.Add("Value");

            foreach (usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result alias in variableDateAliases)
            {
                defaultVariableDate.Add(alias.sAlias);
            }
            foreach (usp_AliasGetAllAliasesForObjectIDObjectTypeAutoImport_Result alias in variableValueAliases)
            {
                defaultVariableValue.Add(alias.sAlias);
            }

            StreamReader fsStreamReader = new System.IO.StreamReader(FilePath, System.Text.Encoding.GetEncoding(Encoding));

            bool reversedFormat = false;
            int lineNumber = 0;
            using (var csv = new CsvReader(fsStreamReader, false, Seperator, Quote, Escape, Comment, TrimOption))
            {
                csv.MissingFieldAction = MissingFieldAction.ReplaceByEmpty;

                bool foundHeader = false;
                int fieldCount = Convert.ToInt32(csv.FieldCount);
                // ReadNextRecord runs before foundHeader is tested, so one record past the header
                // may be read before the loop stops.
                while (csv.ReadNextRecord() && !foundHeader)
                {
                    lineNumber++;

                    for (int i = 0; i <= fieldCount - 1; i++)
                    {
                        foreach (string definedValue in defaultVariableDate)
                        {
                            // Matching ignores case using the current culture, and any single cell
                            // equal to a date alias marks the whole record as the header.
                            if(string.Equals(definedValue, csv[i], StringComparison.CurrentCultureIgnoreCase))
                            {
                                foundHeader = true;
                                headerRowLineNumber = lineNumber;
                                break;
                            }
                        }

                        if (foundHeader)
                        {
                            break;
                        }
                    }

                    if (foundHeader)
                    {
                        // Only the header record itself is searched for a value alias.
                        for (int i = 0; i <= fieldCount - 1; i++)
                        {
                            foreach (string definedValue in defaultVariableValue)
                            {
                                if (string.Equals(definedValue, csv[i], StringComparison.CurrentCultureIgnoreCase))
                                {
                                    reversedFormat = true;
                                    break;
                                }
                            }

                            if (reversedFormat)
                            {
                                break;
                            }
                        }
                    }
                }//while read line loop
                if(!foundHeader)
                {
                    throw new MPImport.HeaderRowNotFoundException();
                }
            }

            // "LIST" means the header holds both a date and a value column; "VAR" means only a
            // date column was matched.
            if (!reversedFormat)
            {
                return "VAR";
            }
            else
            {
                return "LIST";
            }
        }

        #endregion

    }

    /// <summary>
    /// The timestamp format is 19 characters, so with its brackets it takes 21 characters at the
    /// end of a name.
    /// </summary>
    public static class TimestampHandler
    {
        public static string SetTimestampForFilename(string filenameWithNoExtension, string fileTypeExtension, DateTime currentDateTime)
        {
            string resultFilename;
            
            if (filenameWithNoExtension != null && filenameWithNoExtension.Length >= 21)
            {
                // The substring is exactly 21 characters and the pattern matches exactly 21, so it
                // succeeds only when the name ends with '[', ten characters of any kind, '-'
                // separated groups as in yyyy-MM-dd-HH-mm-ss, and ']'. An old stamp is then
                // replaced instead of a second one being added.
                if (Regex.IsMatch(filenameWithNoExtension.Substring(filenameWithNoExtension.Length - 21, 21), @"[[]....-..-..-..-..-..[]]"))
                {
                    resultFilename = filenameWithNoExtension.Substring(0, filenameWithNoExtension.Length - 21) + "[" + currentDateTime.ToString("yyyy-MM-dd-HH-mm-ss") + "]" + fileTypeExtension;
                }
                else
                {
                    resultFilename = filenameWithNoExtension + "[" + currentDateTime.ToString("yyyy-MM-dd-HH-mm-ss") + "]" + fileTypeExtension;
                }
            }
            else
            {
                // Names shorter than 21 characters get the stamp appended; a null name
                // concatenates as empty, giving just the bracketed stamp and extension.
                resultFilename = filenameWithNoExtension + "[" + currentDateTime.ToString("yyyy-MM-dd-HH-mm-ss") + "]" + fileTypeExtension;
            }
            return resultFilename;
        }
    }
}
