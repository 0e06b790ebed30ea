/*
 * Shows an obligation report from a Crystal Reports template in the viewer, or exports it as Word
 * or PDF. OnInit first redirects users who lack the Obligations feature. It then reads the
 * obligation id, an optional start and end date and the database id into fields, and calls
 * BindReport. BindReport does all the work in one method: it parses logon details, sets the locale
 * from Settings, checks the template path, chooses the driver, fills the parameters and produces
 * the output. The report field is released in Page_Unload.
 */
using System;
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
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Services;

namespace RENBEBEX.PrinoNex.members
{
    public class CrystalReportObligation : BasePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;

        #region Injections
        
        /// <summary>
        /// Ninject sets this property by property injection; BindReport uses it to get the template
        /// folder for databaseId.
        /// </summary>
        [Ninject.Inject]
        public IReportManager ReportManager { set; get; }

        #endregion

        private ReportDocument report;
        /// <summary>
        /// Written in OnInit before BindReport runs, because BindReport reads it for both the
        /// connection string and the report configuration.
        /// </summary>
        private int databaseId;
        private Stopwatch sw = new Stopwatch();
        private string sReport = "";
        /// <summary>
        /// The start and end values are kept as raw query strings and passed to the report as text,
        /// without parsing.
        /// </summary>
        private string pdtStart = "";
        private string pdtEnd = "";

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Check features for page permission
            if (!HasAccessTo(FeatureCode.Obligations))
            {
                Response.Redirect("~/FeatureNotEnabled", false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }


           
            sw.Start();

			// int.Parse runs before the report check, so a missing or non-numeric Obligation value
			// throws even when no Report value is given.
			int obligationId = int.Parse(Request.QueryString["Obligation"], CultureInfo.InvariantCulture);
			string strReport = Request.QueryString["Report"];
            pdtStart = Request.QueryString["pdtStart"];
            // A missing, empty or whitespace-only start falls back to "01/01/1700", and the end
            // falls back to "01/01/2100" below, giving a wide default range.
            if (string.IsNullOrEmpty(pdtStart?.Trim())) { pdtStart = "01/01/1700"; }
            pdtEnd = Request.QueryString["pdtEnd"];
            if (string.IsNullOrEmpty(pdtEnd?.Trim())) { pdtEnd = "01/01/2100"; }
            databaseId = AppCode.aqe.CurrentDatabaseID;
            // Only a numeric database value overrides AppCode.aqe.CurrentDatabaseID; "abc" is
            // ignored.
            if (Request.QueryString["database"] != null && Int32.TryParse(Request.QueryString["database"], out int qsDbId))
            {
                databaseId = qsDbId;
            }
			// A zero or negative obligation id skips binding entirely, so the page renders with an
			// empty viewer.
			if (strReport != null && obligationId > 0)
			{
				BindReport(obligationId, strReport);
                sReport = strReport;
			}

		}
		
		/// <summary>
		/// Unlike the other report page, the culture comes from a new Settings instance, and logon
		/// info is applied to the tables only when the default driver is kept.
		/// </summary>
		private void BindReport(int obligationId, string strReport)
        {
            // Authentication
            var lLogIn = new TableLogOnInfo();
            RENBEBEX.BOL.Settings appSettings = new RENBEBEX.BOL.Settings();

            // Each part of the connection string is upper-cased and then compared
            // case-insensitively; the server, database and user take the text between the first
            // and second '='.
            string[] connectionStringElements = RENBEBEX.DAL.MPDatabase.CreateNewSqlConnectionString(databaseId).Split(';');

            foreach (string element in connectionStringElements)
            {
                if (element.ToUpperInvariant().StartsWith("DATA SOURCE", true, CultureInfo.InvariantCulture))
                {
                    lLogIn.ConnectionInfo.ServerName = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("INITIAL CATALOG", true, CultureInfo.InvariantCulture))
                {
                    lLogIn.ConnectionInfo.DatabaseName = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("USER ID", true, CultureInfo.InvariantCulture))
                {
                    lLogIn.ConnectionInfo.UserID = element.Split('=')[1];
                }

                if (element.ToUpperInvariant().StartsWith("PASSWORD", true, CultureInfo.InvariantCulture))
                {
                    // The password keeps everything after the first '=', so "Password=a=b" yields
                    // "a=b".
                    lLogIn.ConnectionInfo.Password = element.Substring(element.IndexOf('=') + 1);
                }

                if (element.ToUpperInvariant().StartsWith("INTEGRATED SECURITY", true, CultureInfo.InvariantCulture))
                {
                    // Only the value "true" in any case gives true; other values such as "SSPI"
                    // give false.
                    lLogIn.ConnectionInfo.IntegratedSecurity = element.ToUpperInvariant().Split('=')[1] == "TRUE" ? true : false;
                }
            }


            report = new ReportDocument();

            // Multi-language
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(appSettings.LanguageSetting);
            // The LCID of the culture named by LanguageSetting becomes the locale; for example,
            // "en-GB" gives 2057.
            CrystalDecisions.ReportAppServer.DataDefModel.CeLocale locale = (CrystalDecisions.ReportAppServer.DataDefModel.CeLocale)culture.LCID;
            report.ReportClientDocument.PreferredViewingLocaleID = locale;
            report.ReportClientDocument.LocaleID = locale;
            report.ReportClientDocument.ProductLocaleID = locale;


            // Check the crystal reports template file
            var configuration = ReportManager.GetConfigurationAsync(databaseId).GetAwaiter().GetResult();
            // A rooted Report value replaces the folder in Path.Combine, and the check below
            // rejects it.
            string fullpath = Path.Combine(configuration.FilePath, strReport);
            // Paths that resolve outside the configured folder, such as "..\x.rpt", get 404 before
            // the file is loaded.
            if (!IsInsideFolder(configuration.FilePath, fullpath))
            {
                throw new HttpException(404, "Report not found.");
            }
            report.Load(fullpath);

            // Dropping store procedures are not allowed on client databases.
            // So a check is implemented to select the database to use in the reporting mechanism.
            // It will use the options on the gateway database.

            this.CrystalReportViewer1.ToolPanelView = CrystalDecisions.Web.ToolPanelViewType.None;

            using (GatewayOptionsRepository optionsRepo = new GatewayOptionsRepository())
            {
                var useOleDb = optionsRepo.GetBooleanOptionsValue("useMSOLEDBSQLCrystalDriver");
                // A missing or false option keeps the template's driver and applies the parsed
                // logon to each table instead.
                if (useOleDb != null && useOleDb == true)
                {
                    report = CrystalService.ChangeConnectionInfoToUseMsOleDbSql(report, lLogIn.ConnectionInfo, lLogIn);
                }
                else
                {
                    // Use the default driver
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in report.Database.Tables)
                    {
                        table.ApplyLogOnInfo(lLogIn);
                    }
                }
            }

            // Report Parameters
            foreach (Object param in report.ParameterFields)
            {
                // Names are matched after upper-casing, so "@plObligationId" matches.
                if (((ParameterField)param).Name.ToUpperInvariant() == "@PLOBLIGATIONID")
                {
                    report.SetParameterValue(((ParameterField)param).Name, obligationId);
                }

                if (((ParameterField)param).Name.ToUpperInvariant() == "@PDTSTART")
                {
                    // The date values are set using the fixed names "@pdtStart" and "@pdtEnd", not
                    // the name read from the field.
                    report.SetParameterValue("@pdtStart", pdtStart);
                }

                if (((ParameterField)param).Name.ToUpperInvariant() == "@PDTEND")
                {
                    report.SetParameterValue("@pdtEnd", pdtEnd);
                }
            }

            // Export requeste
            string exportType = Request.QueryString["exportAs"];
            // Only the exact values "doc" and "pdf" export; anything else, including a missing
            // value, binds the viewer.
            if (exportType == "doc")
            {
                // The false flag and empty name send the file inline rather than as a named
                // attachment.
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

		
		/// <summary>
		/// Resolves both paths fully and checks for a prefix match, ignoring case. A trailing
		/// separator is added to the root so "C:\ReportsOld" does not match "C:\Reports"; an empty
		/// base means the current directory.
		/// </summary>
		private static bool IsInsideFolder(string basePath, string filePath)
		{
			string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
			if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
			{
				root += Path.DirectorySeparatorChar;
			}
			return Path.GetFullPath(filePath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
		}

		private void Page_Unload(object sender, System.EventArgs e)
		{
			// The report is null when binding was skipped or access was refused, so there is
			// nothing to close in that case.
			if (report != null)
			{
				report.Close();
				report.Dispose();
			}
		}
    }
}
