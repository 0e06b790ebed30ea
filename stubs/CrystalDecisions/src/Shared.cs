// Stand-in for SAP Crystal Reports' CrystalDecisions.Shared (not served; the real runtime is Windows-only).
// Only the types and members that RENBEBEX.Reports and NewCrystalWrapper call.
using System.Collections;

namespace CrystalDecisions.Shared
{
    /// <summary>Numbers are Crystal's: 010's ExportType casts its own values to these.</summary>
    public enum ExportFormatType
    {
        CrystalReport = 1,
        WordForWindows = 3,
        PortableDocFormat = 5,
        HTML40 = 7,
        CharacterSeparatedValues = 10,
        TabSeperatedText = 11,
        EditableRTF = 12,
        Xml = 13,
        RPTR = 14,
        ExcelWorkbook = 15,
    }

    public enum OpenReportMethod
    {
        OpenReportByDefault = 0,
        OpenReportByTempCopy = 1,
    }

    public enum ConnectionInfoType
    {
        SQL = 1,
    }

    public enum ParameterValueKind
    {
        DateParameter = 3,
        StringParameter = 4,
        DateTimeParameter = 5,
    }

    public class NameValuePair2
    {
        public NameValuePair2(object name, object value)
        {
            Name = name;
            Value = value;
        }

        public object Name { get; set; }
        public object Value { get; set; }
    }

    public class NameValuePairs2 : ArrayList
    {
        /// <summary>Replaces the value of an existing name, else adds the pair.</summary>
        public void Set(object name, object value)
        {
            foreach (NameValuePair2 pair in this)
            {
                if (Equals(pair.Name, name))
                {
                    pair.Value = value;
                    return;
                }
            }
            Add(new NameValuePair2(name, value));
        }
    }

    public class DbConnectionAttributes
    {
        public NameValuePairs2 Collection { get; } = new NameValuePairs2();
    }

    /// <summary>Logon of a table or data source connection of a report.</summary>
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
        public ConnectionInfoType Type { get; set; }
        public DbConnectionAttributes Attributes { get; set; } = new DbConnectionAttributes();
        public NameValuePairs2 LogonProperties { get; } = new NameValuePairs2();

        public void SetConnection(string server, string database, bool useIntegratedSecurity)
        {
            ServerName = server;
            DatabaseName = database;
            IntegratedSecurity = useIntegratedSecurity;
        }

        public void SetConnection(string server, string database, string user, string password)
        {
            ServerName = server;
            DatabaseName = database;
            UserID = user;
            Password = password;
        }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : ArrayList
    {
    }

    public class ParameterField
    {
        public string Name { get; set; }
        /// <summary>Empty for a parameter of the main report, else the subreport's name.</summary>
        public string ReportName { get; set; } = "";
        public ParameterValueKind ParameterValueType { get; set; }
        public ParameterValues CurrentValues { get; set; } = new ParameterValues();
    }

    public class ParameterFields : ArrayList
    {
    }
}
