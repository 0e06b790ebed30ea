/*
 * Builds Excel workbooks and CSV text from selection data and sends them to the browser as file
 * downloads. The list exports read flat records from SelectionRepository, and the grid exports
 * read a crosstab DataTable from Selection. Excel exports copy the data into a DataTable, write it
 * to a uniquely named .xlsx under ~/ExcelFiles/ through CreateExcelDocument, CreateParts and
 * WriteDataTableToExcelWorksheet, then stream that file. CSV exports build the text in memory,
 * using the UI culture's list separator, and write it after a UTF-8 byte order mark. Each public
 * export ends the current HTTP response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Globalization;
using System.Text;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.ClientData.Selections;
using System.Threading;
using RENBEBEX.BOL.Interfaces;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace RENBEBEX.BOL
{
    public class Export
    {
        /// <summary>
        /// Supplies the current selection ID and the source aggregation setting that the export
        /// methods read on each call.
        /// </summary>
        private readonly ISettings _settings;

        public Export(ISettings settings)
        {
            _settings = settings;
        }

        public static Boolean CreateExcelDocument(DataTable dt, string xlsxFilePath)
        {
            // The table is wrapped in a new DataSet so both overloads share one path; a table that
            // already belongs to another DataSet cannot be added and makes this throw.
            var ds = new DataSet();
            ds.Tables.Add(dt);
            return CreateExcelDocument(ds, xlsxFilePath);
        }


        public static Boolean CreateExcelDocument(DataSet ds, string excelFilename)
        {
            // Create overwrites any file at the path; the using block disposes the package, which
            // writes it to disk before the method returns.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(excelFilename, SpreadsheetDocumentType.Workbook))
            {
                document.AddWorkbookPart();
                document.WorkbookPart.Workbook = new Workbook();

                // Add Sheets to the Workbook.
                document.WorkbookPart.Workbook.Append(new BookViews(new WorkbookView()));

                // Add a WorkbookStylesPart to the WorkbookPart.
                WorkbookStylesPart workbookStylesPart = document.WorkbookPart.AddNewPart<WorkbookStylesPart>("rIdStyles");

                // Create and save the new stylesheet.
                Stylesheet stylesheet = new Stylesheet();
                // An empty stylesheet is enough here because no cell in this workbook refers to a
                // style index.
                workbookStylesPart.Stylesheet = stylesheet;
                workbookStylesPart.Stylesheet.Save();

                // Create the Excel file contents.  This function is used when creating an Excel file either writing 
                // to a file, or writing to a MemoryStream.
                CreateParts(ds, document);
            }
            // The result is always true when the method returns; a failure surfaces as an
            // exception instead.
            return true;
        }



        /// <summary>
        /// Each DataTable in the set becomes one worksheet, named after the table and numbered in
        /// order from 1.
        /// </summary>
        private static void CreateParts(DataSet ds, SpreadsheetDocument spreadsheet)
        {
            // Sheet IDs must be unique inside a workbook, so this counter rises by one per table
            // and also marks the first pass.
            UInt32 sheetId = 1;
            foreach (DataTable dt in ds.Tables)
            {
                WorksheetPart worksheetPart = spreadsheet.WorkbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet();
                double sheetWidthInChars = 20;
                Columns worksheetColumns = new Columns();
                // Every column gets a fixed width of 20 characters; the loop bound is inclusive of
                // Columns.Count.
                for (int i = 0; i <= dt.Columns.Count; i++)
                {
                    Column currentColumn = CustomColumnWidth(i, sheetWidthInChars);
                    worksheetColumns.Append(currentColumn);
                }
                worksheetPart.Worksheet.Append(worksheetColumns);

                // The empty SheetData must exist before the writer runs, since
                // WriteDataTableToExcelWorksheet looks it up with GetFirstChild.
                worksheetPart.Worksheet.AppendChild(new SheetData());

                //write data table to Worksheet
                WriteDataTableToExcelWorksheet(dt, worksheetPart);
                worksheetPart.Worksheet.Save();

                // The workbook holds a single Sheets element, so it is appended only when the
                // first table is handled and reused for the rest.
                if (sheetId == 1)
                {
                    spreadsheet.WorkbookPart.Workbook.AppendChild(new Sheets());
                }

                // Add a new worksheet and associate it with the workbook.
                Sheet sheet = new Sheet
                {
                    Id = spreadsheet.WorkbookPart.GetIdOfPart(worksheetPart),
                    SheetId = sheetId,
                    Name = dt.TableName
                };
                // The Sheet entry links the worksheet part through its relationship ID; without it
                // the part exists in the package but is not shown as a tab.
                spreadsheet.WorkbookPart.Workbook.GetFirstChild<Sheets>().Append(sheet);
                sheetId++;
            }
        }


        /// <summary>
        /// Writes a header row of column names to row 1 and then one row per DataRow, building each
        /// cell reference from the column letters and the row number.
        /// </summary>
        private static void WriteDataTableToExcelWorksheet(DataTable dt, WorksheetPart worksheetPart)
        {
            //a worksheet has a Worksheet and SheetData
            Worksheet worksheet = worksheetPart.Worksheet;
            SheetData sheetData = worksheet.GetFirstChild<SheetData>();

            // Constants
            int colsCount = dt.Columns.Count; // count from dt
            // Flags which columns are written as numeric cells; all other columns become text
            // cells.
            bool[] colsIsDate = new bool[colsCount + 1]; // default false
            String[] excelColName = new String[colsCount + 1];

            for (int i = 0; i <= colsCount; i++)
            {
                // Letters are worked out once per column up front, for example index 0 gives A and
                // index 27 gives AB, so the row loop only joins them with the row number.
                excelColName[i] = GetExcelColumnName(i);
            }

            //create excel headers
            uint rowIndex = 1; // excel index usually start from 1,not 0       
            Row headerRow = new Row { RowIndex = rowIndex }; // add a row at the top of spreadsheet
            sheetData.Append(headerRow);

            // headers dt to header row
            for (int colInx = 0; colInx <= colsCount - 1; colInx++)
            {
                DataColumn col = dt.Columns[colInx];
                // Header cells are always text, with references A1, B1, C1 and so on.
                AppendTextCell(excelColName[colInx] + "1", col.ColumnName, headerRow);

                // Only Decimal and Int32 columns get the flag, so other numeric types such as
                // Double are written as text.
                colsIsDate[colInx] = col.DataType.FullName == "System.Decimal" || col.DataType.FullName == "System.Int32"; // see note on StackOverflow
                                                                                                                            // http://stackoverflow.com/questions/7158679/strange-issue-with-openxml-when-opening-excel-2010-document
            }

            // data dt into spreadsheet
            foreach (DataRow dr in dt.Rows)
            {
                // The row index is raised before the row is built, so the first data row is row 2,
                // directly below the header.
                rowIndex++;
                Row newExcelRow = new Row { RowIndex = rowIndex };
                sheetData.Append(newExcelRow);

                for (int colInx = 0; colInx <= colsCount - 1; colInx++)
                {
                    // Each value goes through its string form, so a DBNull gives an empty string.
                    string cellValue = Convert.ToString(dr.ItemArray[colInx].ToString());

                    if (colsIsDate[colInx])
                    {
                        var asOADate = 0.0;
                        // A flagged value that does not parse gets no cell at all, so an empty or
                        // DBNull value leaves that cell blank.
                        if (double.TryParse(cellValue, out asOADate))
                        {
                            // Rewriting with the invariant culture makes the decimal separator a
                            // dot as the file format needs; in a culture using a comma, 1,5 parses
                            // to 1.5 and is stored as 1.5.
                            cellValue = asOADate.ToString(CultureInfo.InvariantCulture);
                            AppendNumericCell(Convert.ToString(excelColName[colInx] + rowIndex.ToString()), cellValue, newExcelRow);
                        }
                    }
                    else
                    {
                        AppendTextCell(Convert.ToString(excelColName[colInx] + rowIndex.ToString()), cellValue, newExcelRow);
                    }
                }

            }
        }


        //PRIVATE HELPER FUNCTIONS BELOW

        // Methods
        private static Column CustomColumnWidth(int columnIndex, double columnWidth)
        {
            // Min and Max are both the 1-based column number, so the entry covers exactly one
            // column: index 0 becomes column 1.
            var userWidthColumn = new Column
            {
                Min = Convert.ToUInt32(columnIndex + 1),
                Max = Convert.ToUInt32(columnIndex + 1),
                Width = columnWidth,
                CustomWidth = true
            };
            return userWidthColumn;
        }


        /// <summary>
        /// Writes the text inline in the cell with the String data type rather than through a
        /// shared string table.
        /// </summary>
        public static void AppendTextCell(string cellReference, string cellStringValue, Row excelRow)
        {
            //  Add a new Excel Cell to our Row
            Cell cell = new Cell { CellReference = cellReference, DataType = CellValues.String };
            CellValue cellValue = new CellValue();
            cellValue.Text = cellStringValue;
            cell.Append(cellValue);
            excelRow.Append(cell);
        }

        /// <summary>
        /// The value is stored as given, so callers must pass a number already formatted with a dot
        /// decimal separator.
        /// </summary>
        public static void AppendNumericCell(string cellReference, string cellStringValue, Row excelRow)
        {
            //  Add a new Excel Cell to our Row
            Cell cell = new Cell { CellReference = cellReference, DataType = CellValues.Number };
            CellValue cellValue = new CellValue();
            cellValue.Text = cellStringValue;
            cell.Append(cellValue);
            excelRow.Append(cell);
        }



        public static String GetExcelColumnName(int columnIndex)
        {
            // Indexes 0 to 25 map straight to A to Z by adding the index to the character code of
            // A.
            if (columnIndex < 26)
                return Convert.ToString(Microsoft.VisualBasic.Strings.Chr((Microsoft.VisualBasic.Strings.Asc("A") + columnIndex)));

            // for gridview results, when number of columns > 26
            char firstChar = Microsoft.VisualBasic.Strings.Chr(Convert.ToInt32(Microsoft.VisualBasic.Strings.Asc("A") + (columnIndex / 26)) - 1);
            // For larger indexes the first letter comes from index / 26 and the second from index
            // % 26: 26 gives AA, 51 gives AZ, and 52 gives BA.
            char secondChar = Microsoft.VisualBasic.Strings.Chr(Convert.ToInt32((Microsoft.VisualBasic.Strings.Asc("A") + (columnIndex % 26))));

            return string.Concat(firstChar, secondChar);
        }


        /// <summary>
        /// Exports the current selection as a flat list; colNames labels the DataTable columns and
        /// needs at least ten entries, because every row fills indexes 0 to 9.
        /// </summary>
        public void ExportListToExcel(string fileName, string[] colNames)
        {
            SelectionRepository selRepo = new SelectionRepository(_settings);
            var curSelID = _settings.MP5UserCurrentSelection;
            var data = selRepo.GetDataToExport(curSelID, Thread.CurrentThread.CurrentCulture.DisplayName, "sSamplePointLongName");

            // Each Excel export writes its own uniquely named file under ~/ExcelFiles/ before
            // sending it.
            var excelFilename = Guid.NewGuid().ToString("N") + ".xlsx";
            // MapPath resolves the virtual folder against the running application, so this needs a
            // live HttpContext and an existing ExcelFiles folder.
            string fileLocation = HttpContext.Current.Server.MapPath("~/ExcelFiles/");
            fileLocation += excelFilename;

            DataTable dt = new DataTable();

            for (int i = 0; i <= colNames.Count() - 1; i++)
            {
                // The columns are added without a type, so every cell is held as a string.
                dt.Columns.Add(colNames[i]);
            }

            foreach (DataItem obj in data)
            {
                DataRow _ravi = dt.NewRow();

                _ravi[0] = obj.Site;
                _ravi[1] = obj.SamplePointLongName;
                _ravi[2] = obj.VariableWithUnit;
                _ravi[3] = obj.Source;
                _ravi[4] = obj.Date;
                // Text that contains a tilde is cut at the first one, so 5.2~mg/l becomes 5.2 and
                // text without a tilde is kept whole.
                var length = obj.Text.IndexOf("~");
                if (length > -1)
                {
                    _ravi[5] = obj.Text.Substring(0, length);
                }
                else
                {
                    _ravi[5] = obj.Text;
                }
                _ravi[6] = obj.SampleRef;
                _ravi[7] = obj.SampleType;
                _ravi[8] = obj.LabRef;
                _ravi[9] = obj.SampleComment;
                dt.Rows.Add(_ravi);
            }

            // The file is streamed only after it has been fully written and closed by
            // CreateExcelDocument.
            if (CreateExcelDocument(dt, fileLocation))
            {
                HttpContext context = HttpContext.Current;

                context.Response.ClearContent();
                context.Response.Clear();
                context.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                // The file name is placed in the header as given, with .xlsx appended.
                context.Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + ".xlsx;");
                // TransmitFile sends the file from disk without loading it into memory, so it must
                // still be there when this runs.
                context.Response.TransmitFile(fileLocation);
                context.Response.Flush();
                // End stops the request here, so no more output is added to the download.
                context.Response.End();
            }
        }

        /// <summary>
        /// Exports grid data to .xlsx file
        /// </summary>
        /// <param name="fileName">Name of the file to save</param>
        /// <param name="fixedCols">List of the fixed columns</param>
        /// <param name="supressColumns">Whether or not to supress the columns with no data</param>
        public void ExportGridToExcel(string fileName, List<string> fixedCols, bool supressColumns)
        {
            // The aggregation setting is passed on to the crosstab query to choose how sources are
            // combined.
            var aggregateSrc = _settings.AggregateSource;                     // get the source aggregation setting
            Selection sel = new Selection(_settings);
            // The requested range starts at 0 and is one longer than GetCrossTabCount, so the read
            // covers the whole count.
            var table = sel.GetCrossTabData(0,sel.GetCrossTabCount()+1, "sSamplePointLongName", aggregateSrc);

            // Empty columns are removed before the headers are read, so the column loops below
            // only see columns that still exist.
            if (supressColumns)
                HideEmptyColumns(table);

            var excelFilename = Guid.NewGuid().ToString("N") + ".xlsx";
            string fileLocation = HttpContext.Current.Server.MapPath("~/ExcelFiles/");
            fileLocation += excelFilename;

            DataTable dt = new DataTable();
            // Column 0 of the crosstab is skipped, so the export starts with the second column.
            for (int i = 1; i <= table.Columns.Count - 1; i++)
            {
                // Change column headers to resource strings
                string colName = table.Columns[i].ColumnName;
                // The match ignores case, and fixedCols supplies labels by position, 0 for
                // samplepoint through 6 for labreference; any other column keeps its own name.
                switch (colName.ToLower())
                {
                    case "samplepoint":
                        colName = fixedCols[0];
                        break;
                    case "date":
                        colName = fixedCols[1];
                        break;
                    case "location_data":
                        colName = fixedCols[2];
                        break;
                    case "source":
                        colName = fixedCols[3];
                        break;
                    case "samplereference":
                        colName = fixedCols[4];
                        break;
                    case "sampletype":
                        colName = fixedCols[5];
                        break;
                    case "labreference":
                        colName = fixedCols[6];
                        break;
                }
                dt.Columns.Add(colName);
            }

            foreach (DataRow dr in table.Rows)
            {
                DataRow _ravi = dt.NewRow();
                // The separate counter j maps source column i to output column i - 1, because the
                // output has no column for source column 0.
                int j = 0;
                for (int i = 1; i <= table.Columns.Count - 1; i++)
                {
                    //split the data and remove the data after the delimeter (for variable units)
                    var value = dr[i].ToString();
                    // As in the list export, anything from the first tilde on is dropped, so 12~kg
                    // becomes 12.
                    if (value.Contains("~"))
                    {
                        var length = value.IndexOf("~");
                        value = value.Substring(0, length);
                        _ravi[j] = value;
                        j++;
                    }
                    else
                    {
                        // A value without a tilde is copied as the original object and converted
                        // to a string by the untyped target column.
                        _ravi[j] = dr[i];
                        j++;
                    }

                }
                dt.Rows.Add(_ravi);
            }

            if (CreateExcelDocument(dt, fileLocation))
            {
                HttpContext context = HttpContext.Current;

                context.Response.ClearContent();
                context.Response.Clear();
                context.Response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                context.Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + ".xlsx;");
                context.Response.TransmitFile(fileLocation);
                context.Response.Flush();
                context.Response.End();
            }
        }


        /// <summary>
        /// Export list data into a .csv file
        /// </summary>
        /// <param name="fileName">The name of the file to save</param>
        public void ExportListToCsv(string fileName, string[] colNames)
        {
            // Uses the same data query as ExportListToExcel, so both list exports hold the same
            // rows.
            SelectionRepository selRepo = new SelectionRepository(_settings);
            var curSelID = _settings.MP5UserCurrentSelection;
            var data = selRepo.GetDataToExport(curSelID, Thread.CurrentThread.CurrentCulture.DisplayName, "sSamplePointLongName");
            // The list separator follows the UI culture, for example a semicolon in cultures that
            // use a comma for decimals, so the file opens split into columns.
            var listSep = Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
            // A culture with no list separator falls back to a comma.
            if (string.IsNullOrEmpty(listSep))
            {
                listSep = ",";
            }

            var csv = new System.Text.StringBuilder();
            for (int i = 0; i <= colNames.Count() - 1; i++)
            {
                // The separator goes before every name except the first, so the header has no
                // trailing separator.
                if (i > 0)
                {
                    csv.Append(listSep);
                }
                csv.Append(colNames[i]);
            }
            csv.Append(Environment.NewLine);

            foreach (var row in data)
            {
                var newLine = new System.Text.StringBuilder();

                // Each field goes through HandleCommasForCsvOutput, and each field, the last one
                // included, is followed by the separator.
                newLine.Append(HandleCommasForCsvOutput(row.Site) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.SamplePointLongName) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.VariableWithUnit) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.Source) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.Date.ToString(CultureInfo.CurrentCulture)) + listSep);
                // The tilde cut matches the Excel list export, so both formats show the same text
                // value.
                var length = row.Text.IndexOf("~");
                if (length > -1)
                {
                    newLine.Append(HandleCommasForCsvOutput(row.Text.Substring(0, length)) + listSep);
                }
                else
                {
                    newLine.Append(HandleCommasForCsvOutput(row.Text) + listSep);
                }
                newLine.Append(HandleCommasForCsvOutput(row.SampleRef) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.SampleType) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.LabRef) + listSep);
                newLine.Append(HandleCommasForCsvOutput(row.SampleComment) + listSep);
                csv.AppendLine(newLine.ToString());
            }

            HttpContext context = HttpContext.Current;
            context.Response.Clear();
            context.Response.ContentType = "text/csv";
            context.Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + ".csv");

            // Write the Byte Order Mark so that Excel reads the CSV file as UTF-8.
            context.Response.OutputStream.Write(Encoding.UTF8.GetPreamble(), 0, Encoding.UTF8.GetPreamble().Length);
            byte[] bytes = Encoding.UTF8.GetBytes(csv.ToString());
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            // End finishes the response straight after the bytes are written, so nothing else is
            // appended to the download.
            context.Response.End();
        }

        /// <summary>
        /// Null becomes an empty field. A value containing a comma, the UI culture's list separator
        /// or a double quote is wrapped in double quotes, with inner double quotes doubled.
        /// </summary>
        private static string HandleCommasForCsvOutput(string item)
        {
            // For example, a,b becomes "a,b" in quotes, and He said "hi" becomes He said ""hi"" in
            // quotes, so the quoted field reads back as one value.
            if (item == null)
                return string.Empty;

            // The separator is read again here, so a value holding the culture's separator is
            // quoted as well as one holding a comma.
            var listSep = Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
            if (item.Contains(",") || (!string.IsNullOrEmpty(listSep) && item.Contains(listSep)) || item.Contains("\""))
            {
                item = "\"" + item.Replace("\"", "\"\"") + "\"";
            }
            return item;
        }

        /// <summary>
        /// Removes, in place, every column whose cells are all empty or the text &amp;nbsp;; a
        /// column is kept as soon as any cell has other content.
        /// </summary>
        private void HideEmptyColumns(DataTable dt)
        {
            // With no rows no column can be shown to be empty, so nothing is removed.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Columns.Count - 1; i++) //take along the code for each column
                {
                    bool found = false;
                    for (int j = 0; j < dt.Rows.Count; j++) // take along for code for each cell of column
                    {
                        if (dt.Rows[j][i].ToString() != "&nbsp;" && dt.Rows[j][i].ToString() != "")
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // The index is lowered after the removal so the column that moves into
                        // this slot is checked next instead of being skipped.
                        dt.Columns.RemoveAt(i--);
                    }
                }
            }
        }


        /// <summary>
        /// Exports data from the crosstab to a csv and forces a download on it
        /// </summary>
        /// <param name="fileName">The name of the file to save</param>
        public void ExportGridToCsv(string fileName, List<string> fixedCols, bool bSupressColumns)
        {
            var aggregateSrc = _settings.AggregateSource;                     // get the source aggregation setting
            Selection sel = new Selection(_settings);
            // Reads the same crosstab as ExportGridToExcel, so the CSV and Excel grid exports hold
            // the same data.
            var table = sel.GetCrossTabData(0, sel.GetCrossTabCount() + 1, "sSamplePointLongName", aggregateSrc);

            if (bSupressColumns)
                HideEmptyColumns(table);

            var listSep = Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
            if (string.IsNullOrEmpty(listSep))
            {
                listSep = ",";
            }

            var csv = new System.Text.StringBuilder();
            // The loop starts at 1 to skip the first crosstab column, and the check on i > 1 keeps
            // the separator off the first header.
            for (int i = 1; i <= table.Columns.Count - 1; i++)
            {
                if (i > 1)
                {
                    csv.Append(listSep);
                }

                string colName = table.Columns[i].ColumnName;
                // The labels come from fixedCols in the same order as in ExportGridToExcel, so
                // both grid exports give the same headers.
                switch (colName.ToLower())
                {
                    case "samplepoint":
                        colName = fixedCols[0];
                        break;
                    case "date":
                        colName = fixedCols[1];
                        break;
                    case "location_data":
                        colName = fixedCols[2];
                        break;
                    case "source":
                        colName = fixedCols[3];
                        break;
                    case "samplereference":
                        colName = fixedCols[4];
                        break;
                    case "sampletype":
                        colName = fixedCols[5];
                        break;
                    case "labreference":
                        colName = fixedCols[6];
                        break;
                }
                // Header names are always quoted with inner double quotes doubled, so a label
                // holding the separator stays one field.
                csv.Append("\"" + colName.Replace("\"", "\"\"") + "\"");
            }
            csv.Append(Environment.NewLine);

            foreach (DataRow row in table.Rows)
            {
                string newLine = "";

                for (int i = 1; i <= table.Columns.Count - 1; i++)
                {
                    //split the data and remove the data after the delimeter (for variable units)
                    var value = row[i].ToString();
                    if (value.Contains("~"))
                    {
                        var length = value.IndexOf("~");
                        value = value.Substring(0, length);
                    }
                    // Every value is wrapped in double quotes and followed by the separator, for
                    // example 3.4 and 7 give "3.4";"7"; with a semicolon.
                    newLine = newLine + "\"" + value + "\"" + listSep;
                }
                // The last character of the line is cut before it is added, which removes the
                // trailing separator when that separator is one character long.
                if (newLine.Length > 0)
                {
                    csv.AppendLine(newLine.Substring(0, newLine.Length - 1));
                }
            }

            HttpContext context = HttpContext.Current;
            context.Response.Clear();
            context.Response.ContentType = "text/csv";
            context.Response.AddHeader("Content-Disposition", "attachment; filename=" + fileName + ".csv");

            // Write the Byte Order Mark so that Excel reads the CSV file as UTF-8.
            context.Response.OutputStream.Write(Encoding.UTF8.GetPreamble(), 0, Encoding.UTF8.GetPreamble().Length);
            byte[] bytes = Encoding.UTF8.GetBytes(csv.ToString());
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.End();
        }
    }
}
