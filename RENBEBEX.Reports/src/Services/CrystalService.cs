/*
 * Rebuilds a loaded Crystal report so its main report and every subreport read through an OLE DB
 * (ADO) connection with the given provider, server, database and credentials.
 * ChangeConnectionInfoToUseMsOleDbSql loads a fresh copy from the same file and builds the
 * connection attribute bag once. It then passes that bag to UpdateReportConnectionSettings for the
 * main report and for each subreport in turn. The old document supplies the table list and the
 * locale, while the new one is re-pointed and returned.
 */
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using ConnectionInfo = CrystalDecisions.Shared.ConnectionInfo;
using Table = CrystalDecisions.CrystalReports.Engine.Table;
using Tables = CrystalDecisions.CrystalReports.Engine.Tables;

namespace RENBEBEX.Reports.Services
{
    public static class CrystalService
    {
        public static ReportDocument ChangeConnectionInfoToUseMsOleDbSql(ReportDocument existingReport,
            ConnectionInfo connectionInfo, TableLogOnInfo pLogIn, string provider)
        {
            // Get locale from report
            var locale = "-1";
            // Requires at least one data source connection; if none of its logon properties is
            // named "Locale Identifier", the default "-1" is passed on.
            foreach (NameValuePair2 logonPropery in (ArrayList)existingReport.DataSourceConnections[0].LogonProperties)
            {
                if (((object)logonPropery.Name).ToString() == "Locale Identifier")
                {
                    locale = ((object)logonPropery.Value).ToString();
                }
            }

            var reportDocument = new ReportDocument();
            // Locale IDs are copied before Load so the new document opens with the same culture
            // the page set on the old one.
            reportDocument.ReportClientDocument.PreferredViewingLocaleID = existingReport.ReportClientDocument.PreferredViewingLocaleID;
            reportDocument.ReportClientDocument.LocaleID = existingReport.ReportClientDocument.LocaleID;
            reportDocument.ReportClientDocument.ProductLocaleID = existingReport.ReportClientDocument.ProductLocaleID;
            // Opening by temp copy gives the new document its own working copy of the report file.
            reportDocument.Load(existingReport.FilePath, OpenReportMethod.OpenReportByTempCopy);

            //Create New Connection Info For Report
            var connectionProps = new PropertyBagClass();
            // Holds the OLE DB logon properties; below, this bag is nested inside connectionProps
            // under QE_LogonProperties.
            var logonProps = new PropertyBagClass();
            logonProps.Add("Application Intent", "READWRITE");
            logonProps.Add("Auto Translate", "-1");
            logonProps.Add("Connect Timeout", "15");
            logonProps.Add("Data Source", connectionInfo.ServerName);
            logonProps.Add("DataTypeCompatibility", "80");
            logonProps.Add("General Timeout", "0");
            logonProps.Add("Initial Catalog", connectionInfo.DatabaseName);
            // Integrated Security is added as the bool from the logon info, not as a string.
            logonProps.Add("Integrated Security", connectionInfo.IntegratedSecurity);
            logonProps.Add("Locale Identifier", locale);
            logonProps.Add("MARS Connection", "0");
            logonProps.Add("MultisubnetFailover", "0");
            logonProps.Add("OLE DB Services", "-5");
            logonProps.Add("Provider", provider);
            logonProps.Add("Tag with column collation when possible", "0");
            logonProps.Add("Trust Server Certificate", "0");
            logonProps.Add("Use DSN Default Properties", "False");
            logonProps.Add("Use Encryption for Data", "0");
            logonProps.Add("Use FMTONLY", "0");
            // Only the MSOLEDBSQL19 attempt gets these encryption properties; the MSOLEDBSQL
            // fallback omits them.
            if (provider == "MSOLEDBSQL19")
            {
                //new props for the version 19 OLE DB driver
                logonProps.Add("Encrypt", "Optional");
                logonProps.Add("Use Encryption for Data", "Optional");

            }

            // Describes a Crystal query-engine connection that goes through the ADO database DLL
            // and wraps the logon bag.
            connectionProps.Add("Database DLL", "crdb_ado.dll");
            connectionProps.Add("QE_DatabaseName", connectionInfo.DatabaseName);
            connectionProps.Add("QE_DatabaseType", "OLE DB (ADO)");
            connectionProps.Add("QE_LogonProperties", logonProps);
            connectionProps.Add("QE_ServerDescription", connectionInfo.ServerName);
            connectionProps.Add("QE_SQLDB", "True");
            connectionProps.Add("SSO Enabled", "False");

            var renbebexConnectionInfo = new CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo();
            renbebexConnectionInfo.Attributes = connectionProps;
            // UserName and Password travel on the connection object itself, outside the attribute
            // bag.
            renbebexConnectionInfo.Kind = CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
            renbebexConnectionInfo.UserName = connectionInfo.UserID;
            renbebexConnectionInfo.Password = connectionInfo.Password;

            // Update Main report settings;
            UpdateReportConnectionSettings(
                existingReport.Database.Tables,
                reportDocument,
                renbebexConnectionInfo,
                connectionInfo,
                existingReport,
                pLogIn);

            // Update any sub Report Connection Settings
            for (int i = 0; i < reportDocument.Subreports.Count; i++)
            {
                // Subreports are paired with the old report's by index, which relies on both
                // documents, loaded from the same file, listing them in the same order.
                var subReport = reportDocument.OpenSubreport(reportDocument.Subreports[i].Name);
                // The new document is passed as the top-level report, so its own
                // SubreportController re-points the subreport's tables.
                UpdateReportConnectionSettings(
                    existingReport.Subreports[i].Database.Tables,
                    subReport,
                    renbebexConnectionInfo,
                    connectionInfo,
                    reportDocument,
                    pLogIn);
            }

            return reportDocument;
        }

        /// <summary>
        /// The parameter names are swapped against their types: connectionInfo is the engine-side
        /// object with attributes, and renbebexConnectionInfo is the shared logon information.
        /// </summary>
        private static void UpdateReportConnectionSettings(
            Tables existingTables,
            ReportDocument newReport,
            CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo connectionInfo,
            ConnectionInfo renbebexConnectionInfo,
            ReportDocument topLevelReport,
            TableLogOnInfo pLogIn)
        {
            // Stays null until one of the branches below picks the RAS table list that corresponds
            // to existingTables.
            CrystalDecisions.ReportAppServer.DataDefModel.Tables newTables = null;

            //Apply Report Credentials
            foreach (Table currentTable in existingTables)
            {
                // Credentials also go to the old document's tables, which remain the source of the
                // table locations read below.
                currentTable.ApplyLogOnInfo(pLogIn);
            }

            if (newReport.IsSubreport)
            {
                // Flattens the nested logon bag into name/value pairs, the form that is set on
                // each subreport data source connection.
                var connectionAttributes = new DbConnectionAttributes();
                var logonProps = (PropertyBag)connectionInfo.Attributes["QE_LogonProperties"];
                foreach (string currentKey in logonProps.PropertyIDs)
                {
                    var nameValue = new NameValuePair2(currentKey, logonProps[currentKey]);
                    connectionAttributes.Collection.Add(nameValue);
                }

                // Subreport tables are reached through the top-level document's controller, by
                // subreport name.
                newTables = topLevelReport.ReportClientDocument.SubreportController.GetSubreportDatabase(newReport.Name).Tables;
                for (int counter = 0; counter < newReport.DataSourceConnections.Count; counter++)
                {
                    newReport.DataSourceConnections[counter].Attributes.Collection.Set("QE_LogonProperties", connectionAttributes);
                    // With integrated security only the server and database are set. Otherwise the
                    // connection is set twice, first without and then with the user and password.
                    if (renbebexConnectionInfo.IntegratedSecurity)
                    {
                        newReport.DataSourceConnections[counter].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, true);
                    }
                    else
                    {
                        newReport.DataSourceConnections[counter].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, false);
                        newReport.DataSourceConnections[counter].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, renbebexConnectionInfo.UserID, renbebexConnectionInfo.Password);
                    }
                }
            }
            else
            {
                newTables = newReport.ReportClientDocument.DatabaseController.Database.Tables;
            }

            // Tables are paired by index, so existingTables and newTables must have the same count
            // and order.
            for (int i = 0; i < existingTables.Count; i++)
            {
                var oldTable = existingTables[i];
                CrystalDecisions.ReportAppServer.DataDefModel.Procedure crProcedureObjectNew = new CrystalDecisions.ReportAppServer.DataDefModel.ProcedureClass();
                crProcedureObjectNew.ConnectionInfo = connectionInfo;
                crProcedureObjectNew.Name = oldTable.Location;
                // For database "Sales" and location "usp_Orders" the qualified name is
                // "Sales.dbo.usp_Orders"; every table is re-pointed as a procedure under the dbo
                // schema.
                crProcedureObjectNew.QualifiedName = renbebexConnectionInfo.DatabaseName + ".dbo." + oldTable.Location;
                crProcedureObjectNew.Alias = oldTable.Location;

                if (newReport.IsSubreport)
                {
                    // Setting the location through the controller is what carries the new
                    // connection attributes to each table.
                    topLevelReport.ReportClientDocument.SubreportController.SetTableLocation(newReport.Name, newTables[i], crProcedureObjectNew);
                }
                else
                {
                    newReport.ReportClientDocument.DatabaseController.SetTableLocation(newTables[i], crProcedureObjectNew);
                }
            }
        }
    }
}
