/*
 * Exposes a COM-callable class that exports a Crystal Reports file to disk against a SQL Server
 * database. Callers first store report parameter values with AddParameter, then call ExportReport,
 * which hands off to ExportInternal. ExportInternal checks that an OLE DB connection opens, builds
 * Crystal connection info, applies it to the report's tables, copies each stored parameter into
 * matching report parameters, and writes the export file. If anything in that first attempt
 * throws, the whole sequence runs once more with the alternate provider. Parameters stay in the
 * shared dictionary across both attempts and across later exports on the same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NewCrystalWrapper
{
    /// <summary>
    /// The GUID here must equal ClassId, and the ComClass attribute's three GUIDs must equal
    /// ClassId, InterfaceId and EventsId, so COM registration and the public constants agree.
    /// </summary>
    [Guid("2e65b53b-a06c-4e4f-836e-db4d76c9d5f8")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComClass("2e65b53b-a06c-4e4f-836e-db4d76c9d5f8", "1198ae84-6e2c-4485-9368-e77b4b0d0418", "33eedca4-6451-4ae9-8efe-09797d0050aa")]
    public class CrystalExport : CrystalExport._CrystalExport
    {
        [ComVisible(true)]
        [Guid("1198ae84-6e2c-4485-9368-e77b4b0d0418")]
        public interface _CrystalExport
        {
            [DispId(1)]
            void AddParameter(string name, object value);
            [DispId(2)]
            void ExportReport(string reportLocation, string database, string server, bool useWinAuth, string user, string password, string exportFile, ExportType format);
        }

        public const string ClassId = "2e65b53b-a06c-4e4f-836e-db4d76c9d5f8";
        public const string InterfaceId = "1198ae84-6e2c-4485-9368-e77b4b0d0418";
        public const string EventsId = "33eedca4-6451-4ae9-8efe-09797d0050aa";

        /// <summary>
        /// Keys compare case-sensitively here, though ExportInternal matches them to report
        /// parameters ignoring case. Nothing clears the dictionary, so values carry over to every
        /// later export on the same instance.
        /// </summary>
        private Dictionary<string, object> parameters;

        public CrystalExport()
        {
            parameters = new Dictionary<string, object>();
        }

        public void AddParameter(string name, object value)
        {
            // Dictionary.Add throws ArgumentException if the same name is added twice.
            // GetObjectValue returns a copy when value is a boxed value type.
            parameters.Add(name, RuntimeHelpers.GetObjectValue(value));
        }

        /// <summary>
        /// Exports the report in the given format.
        /// Calls the internal export routine with the format passed in.
        /// </summary>
        public void ExportReport(string reportLocation, string database, string server, bool useWinAuth, string user, string password, string exportFile, ExportType format)
        {
            // Passing false makes every export start with the primary provider; the fallback is
            // decided inside ExportInternal.
            ExportInternal(reportLocation, database, server, useWinAuth, user, password, exportFile, format, false);
        }

        /// <summary>
        /// Each value is cast straight to Crystal's ExportFormatType at export time, so these
        /// numbers must match that enum's members; COM clients pass them as integers.
        /// </summary>
        public enum ExportType
        {
            PDF = 5,
            RPT = 1,
            RPTR = 14,
            XLS = 15,
            CSV = 10,
            RTF = 12,
            HTML = 7,
            WORD = 3,
            TAB = 11,
            XML = 13
        }

        /// <summary>
        /// An internal routine that attempts to open an OLE DB connection with the given provider.
        /// It then builds the ConnectionInfo object, sets up report logon info, applies any parameters,
        /// and exports the report using the provided format.
        /// If using the first provider ("MSOLEDBSQL19") fails, it falls back to the alternate provider ("MSOLEDBSQL").
        /// </summary>
        private void ExportInternal(string reportLocation, string database, string server, bool useWinAuth, string user, string password, string exportFile, ExportType format, bool altProvider)
        {
            try
            {
                string providerName;
                if (altProvider)
                {
                    providerName = "MSOLEDBSQL";
                }
                else
                {
                    // The extra keywords ride along after the provider name, so the test
                    // connection string begins 'Provider=MSOLEDBSQL19;Encrypt=Optional;Use
                    // Encryption for Data=Optional;Persist Security Info=False;...'.
                    providerName = "MSOLEDBSQL19;Encrypt=Optional;Use Encryption for Data=Optional";
                }

                string connectionString = GetConnectionString(providerName, database, server, useWinAuth, user, password);
                OleDbConnection connection = new OleDbConnection(connectionString);
                connection.Open();
                // A trivial query proves the provider can log in and run SQL before the report is
                // loaded. If the provider is missing or the login fails, the exception sends
                // control to the catch block and its fallback.
                OleDbCommand command = new OleDbCommand("SELECT 1 WHERE 1 = 1", connection);
                command.ExecuteReader().Close();
                connection.Close();

                ConnectionInfo info = new ConnectionInfo();

                // These logon properties feed the Crystal ADO driver's own connection, separate
                // from the test connection above. The provider and encryption settings follow the
                // same altProvider branch as providerName.
                DbConnectionAttributes attributes = new DbConnectionAttributes();
                if (altProvider)
                {
                    attributes.Collection.Set("Provider", "MSOLEDBSQL");
                    attributes.Collection.Set("Use Encryption for Data", "0");
                }
                else
                {
                    attributes.Collection.Set("Provider", "MSOLEDBSQL19");
                    attributes.Collection.Set("Encrypt", "Optional");
                    attributes.Collection.Set("Use Encryption for Data", "Optional");
                }
                attributes.Collection.Set("Application Intent", "READWRITE");
                attributes.Collection.Set("Auto Translate", "-1");
                attributes.Collection.Set("Connect Timeout", "600");
                attributes.Collection.Set("DataTypeCompatibility", "80");
                attributes.Collection.Set("General Timeout", "0");
                attributes.Collection.Set("MARS Connection", "0");
                attributes.Collection.Set("MultisubnetFailover", "0");
                attributes.Collection.Set("OLE DB Services", "-5");
                attributes.Collection.Set("Tag with column collation when possible", "0");
                attributes.Collection.Set("Trust Server Certificate", "0");
                attributes.Collection.Set("Use DSN Default Properties", "False");
                attributes.Collection.Set("Data Source", server);
                attributes.Collection.Set("Initial Catalog", database);
                if (useWinAuth)
                {
                    attributes.Collection.Set("Integrated Security", "True");
                }
                else
                {
                    attributes.Collection.Set("Integrated Security", "False");
                }
                attributes.Collection.Set("Use FMTONLY", "0");

                info.Type = ConnectionInfoType.SQL;
                info.Attributes.Collection.Set("QE_DatabaseName", database);
                info.Attributes.Collection.Set("Database DLL", "crdb_ado.dll");
                info.Attributes.Collection.Set("QE_DatabaseType", "OLE DB (ADO)");
                // The attribute bag built above is nested here as the logon property set.
                info.Attributes.Collection.Set("QE_LogonProperties", attributes);
                info.Attributes.Collection.Set("QE_ServerDescription", server);
                info.Attributes.Collection.Set("QE_SQLDB", "True");
                info.Attributes.Collection.Set("SSO Enabled", "False");

                info.DatabaseName = database;
                info.ServerName = server;
                info.IntegratedSecurity = useWinAuth;
                // With Windows authentication no user or password is set, matching the
                // Trusted_Connection form of the test string.
                if (!useWinAuth)
                {
                    info.UserID = user;
                    info.Password = password;
                }

                using ReportDocument document = new ReportDocument();
                document.Load(reportLocation);

                // Every table in document.Database.Tables gets the same connection info, so they
                // all point at one server and database.
                Tables tables = document.Database.Tables;
                IEnumerator enumTables = null;
                try
                {
                    enumTables = tables.GetEnumerator();
                    while (enumTables.MoveNext())
                    {
                        Table current = (Table)enumTables.Current;
                        TableLogOnInfo logOnInfo = current.LogOnInfo;
                        logOnInfo.ConnectionInfo = info;
                        current.ApplyLogOnInfo(logOnInfo);
                    }
                }
                finally
                {
                    // The enumerator is a non-generic IEnumerator, so it is disposed only if it
                    // implements IDisposable, as foreach would do.
                    var disposableEnumerator = enumTables as IDisposable;
                    if (disposableEnumerator != null)
                    {
                        disposableEnumerator.Dispose();
                    }
                }

                var paramEnum = parameters.GetEnumerator();
                try
                {
                    while (paramEnum.MoveNext())
                    {
                        KeyValuePair<string, object> pair = paramEnum.Current;
                        ParameterField field = new ParameterField();
                        field.Name = pair.Key;
                        ParameterDiscreteValue item = new ParameterDiscreteValue();
                        // item.Value is assigned after this Add but before item is added to any
                        // report parameter below.
                        field.CurrentValues.Add(item);
                        item.Value = RuntimeHelpers.GetObjectValue(pair.Value);

                        IEnumerator reportParamEnum = null;
                        try
                        {
                            reportParamEnum = document.ParameterFields.GetEnumerator();
                            while (reportParamEnum.MoveNext())
                            {
                                object[] addArguments;
                                bool[] copyBack;
                                object current = RuntimeHelpers.GetObjectValue(reportParamEnum.Current);
                                // A report parameter matches when its Name equals the key once
                                // both are upper-cased, so 'region' matches 'Region', and its
                                // ReportName is empty; parameters with a non-empty ReportName are
                                // skipped. Properties are read late-bound because the enumerator
                                // yields object.
                                if (((Operators.CompareString(NewLateBinding.LateGet(current, null, "Name", new object[0], null, null, null).ToString().ToUpper(), pair.Key.ToUpper(), false) == 0) && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(current, null, "ReportName", new object[0], null, null, null), null, "Length", new object[0], null, null, null), 0, false)))
                                {
                                    // Late-bound Add with copy-back enabled for its single
                                    // argument; if the call changes that ByRef argument, the next
                                    // line converts it back to ParameterDiscreteValue and
                                    // reassigns item.
                                    NewLateBinding.LateCall(NewLateBinding.LateGet(current, null, "CurrentValues", new object[0], null, null, null), null, "Add", addArguments = new object[] { item }, null, null, copyBack = new bool[] { true }, true);
                                    if (copyBack[0])
                                    {
                                        item = (ParameterDiscreteValue)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(addArguments[0]), typeof(ParameterDiscreteValue));
                                    }
                                }
                            }
                        }
                        finally
                        {
                            var disposableReportParamEnum = reportParamEnum as IDisposable;
                            if (disposableReportParamEnum != null)
                            {
                                disposableReportParamEnum.Dispose();
                            }
                        }
                    }
                }
                finally
                {
                    paramEnum.Dispose();
                }

                // Uses the ExportType numbers directly as ExportFormatType; exportFile is the
                // destination path handed to Crystal.
                document.ExportToDisk((ExportFormatType)format, exportFile);
                return;
            }
            catch (Exception exception)
            {
                // Records the exception in the Visual Basic Err object.
                ProjectData.SetProjectError(exception);
                // Any failure in the first attempt triggers the retry, not only the test
                // connection. A bad report path or a failed export also reruns everything with
                // MSOLEDBSQL.
                if (!altProvider)
                {
                    // Retry using the alternate provider
                    ExportInternal(reportLocation, database, server, useWinAuth, user, password, exportFile, format, true);
                }
                else
                {
                    // After the second failure the innermost exception is rethrown without its
                    // outer wrappers. It also propagates out of the first call's catch, so
                    // ClearProjectError is skipped there.
                    throw exception.GetBaseException().GetBaseException().GetBaseException();
                }
                // Reached only when the retry succeeded.
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Builds the string for the test connection only, and with Windows authentication user and
        /// password are ignored. Example: provider 'MSOLEDBSQL', database 'Sales', server 'db1' and
        /// useWinAuth true give 'Provider=MSOLEDBSQL;Persist Security
        /// Info=False;Trusted_Connection=Yes;Initial Catalog=Sales;Data Source=db1'.
        /// </summary>
        private string GetConnectionString(string provider, string database, string server, bool useWinAuth, string user, string password)
        {
            if (useWinAuth)
            {
                return ("Provider=" + provider + ";Persist Security Info=False;Trusted_Connection=Yes;Initial Catalog=" + database + ";Data Source=" + server);
            }
            return ("Provider=" + provider + ";Persist Security Info=False;User ID=" + user + ";pwd=" + password + ";Initial Catalog=" + database + ";Data Source=" + server);
        }
    }
}
