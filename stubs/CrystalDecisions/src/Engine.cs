// Stand-in for SAP Crystal Reports' CrystalDecisions.CrystalReports.Engine (not served; the real runtime
// is Windows-only). Only the types and members that RENBEBEX.Reports and NewCrystalWrapper call.
// It reads no report design: a loaded report has the file's name, one data source connection and no
// tables, parameters or subreports until a caller adds them. An export writes a plain document that
// lists the report, its connection and its parameter values (a one-page PDF for PDF, text otherwise).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class LoadSaveReportException : Exception
    {
        public LoadSaveReportException(string message) : base(message)
        {
        }
    }

    public class Table
    {
        public string Location { get; set; }
        public TableLogOnInfo LogOnInfo { get; private set; } = new TableLogOnInfo();

        public void ApplyLogOnInfo(TableLogOnInfo logOnInfo) => LogOnInfo = logOnInfo;
    }

    public class Tables : IEnumerable
    {
        private readonly List<Table> _tables = new List<Table>();

        public int Count => _tables.Count;
        public Table this[int index] => _tables[index];

        public IEnumerator GetEnumerator() => _tables.GetEnumerator();
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    public class DataSourceConnections
    {
        private readonly List<ConnectionInfo> _connections = new List<ConnectionInfo>();

        public int Count => _connections.Count;
        public ConnectionInfo this[int index] => _connections[index];

        internal void Add(ConnectionInfo connection) => _connections.Add(connection);
    }

    public class Subreports
    {
        private readonly List<ReportDocument> _subreports = new List<ReportDocument>();

        public int Count => _subreports.Count;
        public ReportDocument this[int index] => _subreports[index];
    }

    public class ReportDocument : IDisposable
    {
        public ReportClientDocument ReportClientDocument { get; } = new ReportClientDocument();
        public Database Database { get; } = new Database();
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public DataSourceConnections DataSourceConnections { get; } = new DataSourceConnections();
        public Subreports Subreports { get; } = new Subreports();
        public string FilePath { get; private set; }
        public string Name { get; private set; }
        public bool IsSubreport { get; private set; }

        public void Load(string filename) => Load(filename, OpenReportMethod.OpenReportByDefault);

        public void Load(string filename, OpenReportMethod openMethod)
        {
            if (!File.Exists(filename))
            {
                throw new LoadSaveReportException("Load report failed.");
            }
            FilePath = filename;
            Name = Path.GetFileName(filename);
            DataSourceConnections.Add(new ConnectionInfo());
        }

        /// <summary>
        /// In this stub, any name gives a new subreport with no tables or parameters that shares
        /// this report's file path; Crystal Reports opens only a subreport that the loaded report's
        /// design contains.
        /// </summary>
        public ReportDocument OpenSubreport(string subreportName)
        {
            return new ReportDocument { Name = subreportName, IsSubreport = true, FilePath = FilePath };
        }

        public void SetParameterValue(string name, object val)
        {
            ParameterField field = ParameterFields.Cast<ParameterField>()
                .FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                throw new ArgumentException("Invalid parameter field name: " + name);
            }
            field.CurrentValues.Clear();
            field.CurrentValues.Add(new ParameterDiscreteValue { Value = val });
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllBytes(fileName, Render(formatType));
        }

        /// <summary>
        /// Writes the export as the whole response; the page's own markup is not sent after it.
        /// </summary>
        public void ExportToHttpResponse(ExportFormatType formatType, HttpResponse response, bool asAttachment, string attachmentName)
        {
            bool pdf = formatType == ExportFormatType.PortableDocFormat;
            string extension = pdf ? ".pdf" : formatType == ExportFormatType.WordForWindows ? ".doc" : ".txt";
            response.Clear();
            response.ContentType = pdf ? "application/pdf" : formatType == ExportFormatType.WordForWindows ? "application/msword" : "text/plain";
            response.AddHeader("Content-Disposition", (asAttachment ? "attachment" : "inline") + "; filename=" + attachmentName + extension);
            response.BinaryWrite(Render(formatType));
            response.Flush();
            response.SuppressContent = true;
            HttpContext.Current?.ApplicationInstance?.CompleteRequest();
        }

        /// <summary>
        /// Empty in this stub, so nothing is released; in Crystal Reports, Close closes the loaded
        /// report and frees what the engine holds for it.
        /// </summary>
        public void Close()
        {
        }

        /// <summary>
        /// Also empty here, whereas Crystal Reports' Dispose frees the report's engine resources.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>The report's own lines: file, connection, tables and parameter values.</summary>
        internal IList<string> Describe()
        {
            var lines = new List<string> { "Report: " + Name };
            foreach (ConnectionInfo connection in Enumerable.Range(0, DataSourceConnections.Count).Select(i => DataSourceConnections[i]))
            {
                lines.Add("Connection: " + connection.ServerName + " / " + connection.DatabaseName);
            }
            foreach (Table table in Database.Tables)
            {
                lines.Add("Table: " + table.Location + " on " + table.LogOnInfo.ConnectionInfo.ServerName + " / " + table.LogOnInfo.ConnectionInfo.DatabaseName);
            }
            foreach (ParameterField field in ParameterFields)
            {
                lines.Add("Parameter " + field.Name + " = " + string.Join(", ", field.CurrentValues.OfType<ParameterDiscreteValue>().Select(v => Convert.ToString(v.Value))));
            }
            return lines;
        }

        private byte[] Render(ExportFormatType formatType)
        {
            IList<string> lines = Describe();
            if (formatType != ExportFormatType.PortableDocFormat)
            {
                return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, lines) + Environment.NewLine);
            }

            // One page, Helvetica, one text line per entry.
            var text = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (string line in lines)
            {
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            text.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
