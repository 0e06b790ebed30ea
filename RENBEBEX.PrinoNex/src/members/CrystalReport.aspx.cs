/*
 * Shows a Crystal Reports template in a web viewer or sends it to the browser as a Word or PDF
 * file. OnInit chooses the database id, then calls BindReport, SetupParameters and SetupExportType
 * in that order against the shared report field. BindReport loads the template named by the Report
 * query value from the configured folder, applies logon details parsed from the connection string,
 * and may switch the document to the MSOLEDBSQL driver. The report field holds the document from
 * OnInit until Page_Unload closes and disposes it. The Load handler runs after OnInit and sends
 * users with the Administration package to the administration area.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Diagnostics;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.IO;
using System.Globalization;
using System.Data.SqlClient;
using BOL.BusinessLogicLayer;
using BOL.DataAccessLayer;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.AppCode;


using DAL;
using BOL.EF_Repositories;
using RENBEBEX.PrinoNex.Services;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;


namespace RENBEBEX.PrinoNex.members
{
    public class CrystalReport : BasePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;

        #region Injections
        
        /// <summary>
        /// Ninject sets this property by property injection; BindReport needs it because it calls
        /// GetConfigurationAsync on it to find the template folder.
        /// </summary>
        [Ninject.Inject]
        public IReportManager ReportManager { set; get; }

        #endregion

        /// <summary>
        /// Set in BindReport and possibly replaced there by the MSOLEDBSQL conversion, then read by
        /// SetupParameters and SetupExportType; it stays null when the request has no Report value,
        /// which is why Page_Unload checks it.
        /// </summary>
        private ReportDocument report;
        /// <summary>
        /// Started in OnInit and stopped in CrystalReport_PreRenderComplete, so it times the
        /// request from initialisation to pre-render.
        /// </summary>
        private Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Holds the report name only after binding, parameters and output have all succeeded; if
        /// any step throws, it stays empty.
        /// </summary>
        private string sReport = "";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            sw.Start();

            // If CurrentDatabaseID is null and no valid Database query value is given,
            // databaseId.Value below throws InvalidOperationException.
            int? databaseId = AppCode.aqe.CurrentDatabaseID;
            // A non-numeric value such as "abc" is ignored and the current id is kept; a value of
            // "7" replaces it with 7.
            if (Request.QueryString["Database"] != null && Int32.TryParse(Request.QueryString["Database"], out int qsDbId))
            {
                databaseId = qsDbId;
            }
            string strReport = System.Net.WebUtility.UrlDecode(Request.QueryString["Report"]);
            // UrlDecode returns null for a missing Report value, so a request without a report
            // does no binding, sets no parameters and produces no output.
            if (strReport != null)
            {
                // The order matters: SetupParameters and SetupExportType both use the report
                // created here, and parameter values must be set before the report is exported or
                // bound to the viewer.
                BindReport(strReport, databaseId.Value);
                SetupParameters();
                SetupExportType();
                sReport = strReport;
            }
        }
        
        /// <summary>
        /// Builds the logon info, creates the document and sets its locale, checks the path and
        /// loads the template, applies logon to each table, and optionally converts the connection
        /// to MSOLEDBSQL.
        /// </summary>
        private void BindReport(string strReport, int databaseId)
        {
            // Authentication
            var lLogIn = new TableLogOnInfo();

            // Fills server, database, user, password and integrated-security flag from the
            // connection string for databaseId.
            SetupConnection(lLogIn, databaseId);

            report = new ReportDocument();

            SetupCulture();

            // Check the crystal reports template file
            var configuration = ReportManager.GetConfigurationAsync(databaseId).GetAwaiter().GetResult();
            // When strReport is rooted, Path.Combine returns it unchanged (for example, combining
            // a report folder with "C:\x.rpt" gives "C:\x.rpt"), and the folder check then rejects
            // it.
            string fullpath = Path.Combine(configuration.FilePath, strReport);
            // A name such as "..\other\x.rpt" resolves outside the folder and is answered with 404
            // before Load reads any file.
            if (!IsInsideFolder(configuration.FilePath, fullpath))
            {
                throw new HttpException(404, "Report not found.");
            }
            report.Load(fullpath);

            // Each table in the template gets the same logon info, so every table connects with
            // the parsed credentials.
            foreach (CrystalDecisions.CrystalReports.Engine.Table table in report.Database.Tables)
            {
                table.ApplyLogOnInfo(lLogIn);
            }

            CrystalReportViewer1.ToolPanelView = CrystalDecisions.Web.ToolPanelViewType.None;

            // Dropping store procedures are not allowed on client databases.
            // So a check is implemented to select the database to use in the reporting mechanism.
            // It will use the options on the gateway database.
            using (GatewayOptionsRepository optionsRepo = new GatewayOptionsRepository())
            {
                // The option value is nullable; a missing or false value keeps the driver stored
                // in the template.
                var useOleDb = optionsRepo.GetBooleanOptionsValue("useMSOLEDBSQLCrystalDriver");
                if (useOleDb != null && useOleDb == true)
                {
                    // The field is replaced by the returned document, and the logon info is passed
                    // along so the new connection uses the same credentials.
                    report = CrystalService.ChangeConnectionInfoToUseMsOleDbSql(report, lLogIn.ConnectionInfo, lLogIn);
                }
            }
        }

        /// <summary>
        /// Returns true only when filePath normalises to a path under basePath; an empty basePath
        /// means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string filePath)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // The trailing separator stops a sibling such as "C:\ReportsOld\x.rpt" from matching
            // the root "C:\Reports".
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                root += Path.DirectorySeparatorChar;
            }
            // Both paths are fully resolved first, so "C:\Reports\..\secret.rpt" becomes
            // "C:\secret.rpt" and does not match "C:\Reports\". The comparison ignores case.
            return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The exact values "doc" and "pdf" export to Word or PDF. Any other value, including "PDF"
        /// or a missing value, shows the report in the viewer.
        /// </summary>
        private void SetupExportType()
        {
            string exportType = Request.QueryString["exportAs"];
            if (exportType == "doc")
            {
                // Passing false for the attachment flag and an empty name sends the file inline
                // rather than as a named attachment.
                report.ExportToHttpResponse(ExportFormatType.WordForWindows, Response, false, "");
            }
            else if (exportType == "pdf")
            {
                report.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, false, "");
            }
            else
            {
                // Show report
                this.CrystalReportViewer1.ReportSource = report;
                CrystalReportViewer1.DataBind();
            } // else export mode
        }

        private void SetupParameters()
        {
            foreach (Object param in report.ParameterFields)
            {
                switch (((ParameterField)param).Name.ToUpperInvariant())
                {
                    case "@PLSELECTIONID":
                        {
                            // int.Parse throws if the query value is missing or not an integer,
                            // and this ends the request before any output.
                            int selectionId = int.Parse(Request.QueryString["Selection"], CultureInfo.InvariantCulture);
                            report.SetParameterValue(((ParameterField)param).Name, selectionId);
                            break;
                        }
                    case "@PLVISITRECORDID":
                        {
                            int visitId = int.Parse(Request.QueryString["VisitId"], CultureInfo.InvariantCulture);
                            report.SetParameterValue(((ParameterField)param).Name, visitId);
                            break;
                        }
                    case "@PLSAMPLEPOINTID":
                        {
                            int samplePointId = int.Parse(Request.QueryString["SamplePointId"], CultureInfo.InvariantCulture);
                            report.SetParameterValue(((ParameterField)param).Name, samplePointId);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Builds a culture from AppCode.aqe.LanguageSetting and casts its LCID to CeLocale; for
        /// example, "en-GB" gives LCID 2057. The same locale is then set on all three locale
        /// properties.
        /// </summary>
        private void SetupCulture()
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(AppCode.aqe.LanguageSetting);
            CrystalDecisions.ReportAppServer.DataDefModel.CeLocale locale = (CrystalDecisions.ReportAppServer.DataDefModel.CeLocale)culture.LCID;
            report.ReportClientDocument.PreferredViewingLocaleID = locale;
            report.ReportClientDocument.LocaleID = locale;
            report.ReportClientDocument.ProductLocaleID = locale;
        }

        /// <summary>
        /// Splits the connection string on ';' and matches each part by its upper-cased prefix.
        /// Spaces around '=' are kept, so "Data Source = srv" yields " srv".
        /// </summary>
        private static void SetupConnection(TableLogOnInfo pLogIn, int databaseId)
        {
            string[] connectionStringElements = RENBEBEX.DAL.MPDatabase.CreateNewSqlConnectionString(databaseId).Split(';');

            foreach (string element in connectionStringElements)
            {
                if (element.ToUpperInvariant().StartsWith("DATA SOURCE"))
                {
                    // Split('=')[1] keeps only the text between the first and the second '='.
                    pLogIn.ConnectionInfo.ServerName = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("INITIAL CATALOG"))
                {
                    pLogIn.ConnectionInfo.DatabaseName = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("USER ID"))
                {
                    pLogIn.ConnectionInfo.UserID = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("PASSWORD"))
                {
                    // The password takes everything after the first '=', so "Password=a=b" yields
                    // "a=b".
                    pLogIn.ConnectionInfo.Password = element.Substring(element.IndexOf('=') + 1);
                }

                if (element.ToUpperInvariant().StartsWith("INTEGRATED SECURITY"))
                {
                    // The flag is true only for the value "true" in any case; a value such as
                    // "SSPI" gives false.
                    pLogIn.ConnectionInfo.IntegratedSecurity = element.ToUpperInvariant().Split('=')[1] == "TRUE";
                }
            }
        }
        
        private void CrystalReport_PreRenderComplete(object sender, EventArgs e)
        {
            sw.Stop();
            // Converts milliseconds to seconds with invariant formatting; for example, 1534 ms
            // becomes "1.534".
            string loadTime = (sw.ElapsedMilliseconds / 1000.0).ToString(CultureInfo.InvariantCulture);
        }
        
        private void Page_Unload(object sender, System.EventArgs e)
        {
            if (report != null)
            {
                // Close and Dispose release the document that BindReport loaded.
                report.Close();
                report.Dispose();
            }
        }

        protected void CrystalReport_Load(object sender, EventArgs e)
        {
            var userPrincipalities = USER.UserPrincipalityFactory.GetPrincipalities();

            // check if users should be redirected to admin
            var userFeatureAccess = FeatureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();
            if (userFeatureAccess.HasPackage(RENBEBEX.BOL.Domain.Enums.Security.PackageCode.Administration))
            {
                // Passing false to Redirect together with CompleteRequest skips the rest of the
                // pipeline without raising ThreadAbortException.
                Response.Redirect("~/administration", false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }
        }
    }
}
