/*
 * Rebuilds a loaded Crystal report so that it and its subreports reach the database through the
 * MSOLEDBSQL OLE DB provider. ChangeConnectionInfoToUseMsOleDbSql reads the old locale, loads a
 * fresh copy of the same report file and builds one shared connection description from the
 * supplied server, database and credentials. It then calls UpdateReportConnectionSettings once for
 * the main report and once per subreport. Each call points every table of the new report at a
 * procedure of the same name in the target database. The caller gets back the new report; the
 * existing one only supplies its file path, locale settings and table list.
 */
using System.Collections;
using System.Web.UI;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using ConnectionInfo = CrystalDecisions.Shared.ConnectionInfo;

namespace RENBEBEX.PrinoNex.Services
{
    public static class CrystalService
    {
        /// <summary>
        /// Change Connection info, this routine is specific to a new version of Crystal which on SQL express uses OLE DB (ADO) - MSOLEDBSQL as the driver not the SQLOLEDB driver as used by Visual Studio when designing reports
        /// MSOLEDBSQL and SQLOLEDB
        /// </summary>
        /// <param name="existingReport">report to use</param>
        /// <param name="connectionInfo">connection info for RENBEBEX</param>
        /// <param name="pLogIn">log on info applied to the tables of the existing report</param>
        /// <returns>the reloaded report using the new connection</returns>
        public static ReportDocument ChangeConnectionInfoToUseMsOleDbSql(ReportDocument existingReport, ConnectionInfo connectionInfo, TableLogOnInfo pLogIn)
        {
            // Get the existing connection info, used by subsequent calls
            var existingLocaleIdentifier = "-1";

            // Only the first data source connection is inspected. If it has no Locale Identifier
            // property, "-1" is kept, and if it has several, the last one wins.
            foreach (NameValuePair2 prop in (ArrayList) existingReport.DataSourceConnections[0].LogonProperties)
            {
                if (prop.Name.ToString() == "Locale Identifier")
                {
                    existingLocaleIdentifier = prop.Value.ToString();
                }
            }

            // Load the report from the existing path, picking up the connectioninfo used by codebehind, this will support reports with subreports
            var newReport = new ReportDocument();

            // Set the viewer locality
            newReport.ReportClientDocument.PreferredViewingLocaleID = existingReport.ReportClientDocument.PreferredViewingLocaleID;
            // The locale IDs are set on the empty document before Load so the loaded report opens
            // with the same locale settings as the existing one.
            newReport.ReportClientDocument.LocaleID = existingReport.ReportClientDocument.LocaleID;
            newReport.ReportClientDocument.ProductLocaleID = existingReport.ReportClientDocument.ProductLocaleID;

            // Loading a temp copy of the same file keeps the tables and subreports in the same
            // order as in the existing report, which the index-based pairing below depends on.
            newReport.Load(existingReport.FilePath, OpenReportMethod.OpenReportByTempCopy);

            // Create the PropertyBag that will be added to the ConnectionInfo of the Report

            #region property stuff

            // most of this is the default for the new connection string, 
            // it dynamically sets standard stuff like 'provider', 'connect timeout'
            var connectionProperties = new PropertyBag();
            // connectionPropertiesLogon becomes the nested logon bag stored under
            // QE_LogonProperties in connectionProperties, so both bags must be filled before the
            // ConnectionInfo is built.
            var connectionPropertiesLogon = new PropertyBag();

            // Everything except server, database, integrated security and locale is fixed here;
            // Provider selects MSOLEDBSQL for every report this method handles.
            connectionPropertiesLogon.Add("Application Intent", "READWRITE");
            connectionPropertiesLogon.Add("Auto Translate", "-1");
            connectionPropertiesLogon.Add("Connect Timeout", "15");
            connectionPropertiesLogon.Add("Data Source", connectionInfo.ServerName);
            connectionPropertiesLogon.Add("DataTypeCompatibility", "80");
            connectionPropertiesLogon.Add("General Timeout", "0");
            connectionPropertiesLogon.Add("Initial Catalog", connectionInfo.DatabaseName);
            connectionPropertiesLogon.Add("Integrated Security", connectionInfo.IntegratedSecurity);
            connectionPropertiesLogon.Add("Locale Identifier", existingLocaleIdentifier);
            connectionPropertiesLogon.Add("MARS Connection", "0");
            connectionPropertiesLogon.Add("MultisubnetFailover", "0");
            connectionPropertiesLogon.Add("OLE DB Services", "-5");
            connectionPropertiesLogon.Add("Provider", "MSOLEDBSQL");
            connectionPropertiesLogon.Add("Tag with column collation when possible", "0");
            connectionPropertiesLogon.Add("Trust Server Certificate", "0");
            connectionPropertiesLogon.Add("Use DSN Default Properties", "False");
            connectionPropertiesLogon.Add("Use Encryption for Data", "0");
            connectionPropertiesLogon.Add("Use FMTONLY", "0");

            // These outer attributes tell the query engine to use the ADO driver DLL with an OLE
            // DB (ADO) SQL database, and name the server and database.
            connectionProperties.Add("Database DLL", "crdb_ado.dll");
            connectionProperties.Add("QE_DatabaseName", connectionInfo.DatabaseName);
            connectionProperties.Add("QE_DatabaseType", "OLE DB (ADO)");
            connectionProperties.Add("QE_LogonProperties", connectionPropertiesLogon);
            connectionProperties.Add("QE_ServerDescription", connectionInfo.ServerName);
            connectionProperties.Add("QE_SQLDB", "True");
            connectionProperties.Add("SSO Enabled", "False");


            #endregion

            // One Report Application Server connection of kind CRQE, carrying the bags plus user
            // name and password, is shared by the main report and every subreport.
            var crdConnectionInfoNew = new CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo {Attributes = connectionProperties, Kind = CrConnectionInfoKindEnum.crConnectionInfoKindCRQE, UserName = connectionInfo.UserID, Password = connectionInfo.Password};

            // existingReport is passed as the top-level report here, but that argument is only
            // read when the target is a subreport, so it has no effect for the main report.
            UpdateReportConnectionSettings(existingReport.Database.Tables, newReport, crdConnectionInfoNew, connectionInfo, existingReport, pLogIn);

            // update subreport connections
            for (var i = 0; i < newReport.Subreports.Count; i++)
            {
                // Subreports are paired by position: subreport i of the new report takes its table
                // list from subreport i of the existing report.
                ReportDocument subReport = newReport.OpenSubreport(newReport.Subreports[i].Name);
                // newReport is the top-level report for subreports because their subreport
                // controller lives on the freshly loaded document.
                UpdateReportConnectionSettings(existingReport.Subreports[i].Database.Tables, subReport, crdConnectionInfoNew, connectionInfo, newReport, pLogIn);
            }
            return newReport;
        }
        
        /// <summary>
        /// Applies pLogIn to the old tables, then moves each table of newReport to a procedure in
        /// the target database. Matching is by index between existingTables and the Report
        /// Application Server table list, so both lists must have the same count and order.
        /// Subreports get their logon properties and connection set per data source; the main
        /// report gets its tables from its own database controller.
        /// </summary>
        private static void UpdateReportConnectionSettings(CrystalDecisions.CrystalReports.Engine.Tables existingTables, ReportDocument newReport, CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo connectionInfo, ConnectionInfo renbebexConnectionInfo, ReportDocument topLevelReport, TableLogOnInfo pLogIn)
        {
            CrystalDecisions.ReportAppServer.DataDefModel.Tables tables = null;

            foreach (CrystalDecisions.CrystalReports.Engine.Table table in existingTables)
            {
                // The log-on info is applied to the existing report's engine tables, not to
                // newReport.
                table.ApplyLogOnInfo(pLogIn);
            }

            if (newReport.IsSubreport)
            {
                var subreportDbase = new CrystalDecisions.Shared.DbConnectionAttributes();

                // The nested logon bag is copied key by key into a DbConnectionAttributes
                // collection, because a subreport's data source connection takes its logon
                // properties in that form.
                PropertyBag logonProperties = (PropertyBag) connectionInfo.Attributes["QE_LogonProperties"];

                foreach (string key in logonProperties.PropertyIDs)
                {
                    var newpair = new NameValuePair2(key, logonProperties[key]);
                    subreportDbase.Collection.Add(newpair);
                }

                var controller = (CrystalDecisions.ReportAppServer.Controllers.ISCRSubreportController)topLevelReport.ReportClientDocument.SubreportController;
                
                // Subreport tables must be fetched through the parent's subreport controller by
                // subreport name; the subreport's own document does not expose them for
                // SetTableLocation.
                tables = controller.GetSubreportDatabase(newReport.Name).Tables;
        
                // Every data source connection of the subreport gets the same logon properties and
                // the same server and database.
                for (var ii = 0; ii < newReport.DataSourceConnections.Count; ii++)
                {
                    newReport.DataSourceConnections[ii].Attributes.Collection.Set("QE_LogonProperties", subreportDbase);
                    if (renbebexConnectionInfo.IntegratedSecurity)
                    {
                        newReport.DataSourceConnections[ii].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, true);
                    }
                    else
                    {
                        newReport.DataSourceConnections[ii].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, false);
                        // With SQL authentication, the connection is first set with integrated
                        // security off and then set again with the user ID and password.
                        newReport.DataSourceConnections[ii].SetConnection(renbebexConnectionInfo.ServerName, renbebexConnectionInfo.DatabaseName, renbebexConnectionInfo.UserID, renbebexConnectionInfo.Password);
                    }
                }
            }
            else
            {
                // For the main report, the tables come straight from its database controller.
                tables = newReport.ReportClientDocument.DatabaseController.Database.Tables;
            }

            for (var i = 0; i < existingTables.Count; i++)
            {
                var existingTable = existingTables[i];
                
                // Name and Alias keep the table's location, and QualifiedName puts it under dbo in
                // the target database; for example, database Prino and location usp_Orders give
                // Prino.dbo.usp_Orders.
                var newProcedure =
                    new CrystalDecisions.ReportAppServer.DataDefModel.ProcedureClass
                    {
                        ConnectionInfo = connectionInfo, Name = existingTable.Location,
                        QualifiedName = renbebexConnectionInfo.DatabaseName + ".dbo." + existingTable.Location,
                        Alias = existingTable.Location
                    };

                if (newReport.IsSubreport)
                {
                    var controller = (CrystalDecisions.ReportAppServer.Controllers.ISCRSubreportController)topLevelReport.ReportClientDocument.SubreportController;
                    // Subreport tables are relocated through the parent's controller, identified
                    // by the subreport name.
                    controller.SetTableLocation(newReport.Name, tables[i], newProcedure);
                }
                else
                {
                    var controller = (CrystalDecisions.ReportAppServer.Controllers.ISCRDatabaseController)newReport.ReportClientDocument.DatabaseController;
                    controller.SetTableLocation(tables[i], newProcedure);
                }
            }
        }
    }
}
