/*
 * Renders a stored Crystal report for the token in the query string, either streamed to the
 * response as a PDF or Word file or shown in the page's viewer control. OnInit resolves the token
 * to ReportSettings, from the database on the first request and from session afterwards.
 * BindReport, SetupParameters and SetupExportType then run in that order on the shared
 * _reportDocument field. The first attempt uses the MSOLEDBSQL19 provider, and if anything in it
 * throws, all three run again with MSOLEDBSQL. Page_Unload closes and disposes whichever document
 * the field last holds.
 */
using System;
using System.Collections;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using RENBEBEX.Reports.Domain;
using RENBEBEX.Reports.Infrastructure;
using RENBEBEX.Reports.Repositories;
using RENBEBEX.Reports.Services;
using CeLocale = CrystalDecisions.ReportAppServer.DataDefModel.CeLocale;

namespace RENBEBEX.Reports
{
    public partial class CrystalReport : System.Web.UI.Page
    {
        private ReportSettings _reportSettings;
        private ReportDocument _reportDocument;

        protected override void OnInit(EventArgs e)
        {
            var settingsConfiguration = new SettingsConfiguration();
            var reportToken = Request.QueryString["token"];

            // A missing or empty token ends the request with a redirect; Redirect with true aborts
            // the thread, so nothing below runs.
            if (string.IsNullOrEmpty(reportToken))
            {
                Response.Redirect(settingsConfiguration.ErrorPage(), true);
            }

            // The first non-callback request for a token loads the settings from the database,
            // which also records an access, and caches them in session under the token. Later
            // requests in the same session reuse the cached copy.
            if (!Page.IsCallback && Session[reportToken] == null)
            {
                var reportSettingRepository = new ReportSettingRepository(settingsConfiguration);
                _reportSettings = reportSettingRepository.GetSettings(reportToken);
                if (_reportSettings == null)
                {
                    Response.Redirect(settingsConfiguration.ErrorPage(), true);
                }

                Session.Add(reportToken, _reportSettings);
            }
            else
            {
                _reportSettings = (ReportSettings)Session[reportToken];
            }

            // Any exception in the first attempt triggers the fallback, including a date that
            // fails to parse in SetupParameters. A failure in the second attempt propagates to
            // Application_Error.
            try
            {
                BindReport("MSOLEDBSQL19");
                SetupParameters();
                SetupExportType();
            }
            catch (System.Threading.ThreadAbortException)
            {
                // ASP.NET ends a request after Redirect or Response.End by raising
                // ThreadAbortException, so it is rethrown rather than treated as a provider
                // failure.
                throw;
            }
            catch (Exception)
            {
                BindReport("MSOLEDBSQL");
                SetupParameters();
                SetupExportType();
            }
        }

        private void BindReport(string provider)
        {
            TableLogOnInfo logonInfo = CreateConnection();
            // Closes the document left behind by a failed first attempt before a new one is
            // loaded.
            if (_reportDocument != null)
            {
                _reportDocument.Close();
                _reportDocument.Dispose();
            }
            _reportDocument = new ReportDocument();
            // Locale is set before Load, and CrystalService copies these locale IDs into the
            // document it builds.
            SetupCulture();
            _reportDocument.Load(_reportSettings.ReportFile);

            foreach (Table Table in _reportDocument.Database.Tables)
            {
                Table.ApplyLogOnInfo(logonInfo);
            }
            crvReportViewer.ToolPanelView = CrystalDecisions.Web.ToolPanelViewType.GroupTree;

            // The returned document is loaded anew from the same file and replaces the field, so
            // parameters, export and Page_Unload act on it rather than on the document loaded
            // above.
            _reportDocument = CrystalService.ChangeConnectionInfoToUseMsOleDbSql(_reportDocument, logonInfo.ConnectionInfo, logonInfo, provider);
        }

        private void SetupExportType()
        {
            switch (_reportSettings.ExportType)
            {
                // An unrecognized ExportType value, such as a stored 5, falls through to PDF.
                case ExportType.Pdf:
                default:
                    _reportDocument.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, false, "report");
                    break;
                case ExportType.Word:
                    _reportDocument.ExportToHttpResponse(ExportFormatType.WordForWindows, Response, false, "report");
                    break;
                case ExportType.Crystal:
                    // The Crystal option binds the document to the viewer instead of writing a
                    // file to the response.
                    crvReportViewer.ReportSource = _reportDocument;
                    crvReportViewer.DataBind();
                    break;
            }
        }

        private void SetupParameters()
        {
            foreach (ParameterField field in (ArrayList)_reportDocument.ParameterFields)
            {
                // Names match case-insensitively, so a stored "startdate" fills the field
                // "StartDate". With no match, FirstOrDefault returns a default pair whose Key is
                // null, and the field is left unset.
                var parameter = _reportSettings.ReportParameters.FirstOrDefault(x => x.Key.ToUpperInvariant() == field.Name.ToUpperInvariant());
                if (string.IsNullOrEmpty(parameter.Key))
                {
                    continue;
                }

                object value = parameter.Value;
                // Date and date-time values are parsed with DateTime.Parse under the current
                // thread culture; every other kind is passed as the stored string.
                if (field.ParameterValueType == ParameterValueKind.DateParameter ||
                    field.ParameterValueType == ParameterValueKind.DateTimeParameter)
                {
                    value = DateTime.Parse(parameter.Value);
                }

                _reportDocument.SetParameterValue(field.Name, value);
            }
        }

        private void SetupCulture()
        {
            // CultureLCID is a Windows locale ID, such as 1033, cast directly to CeLocale.
            _reportDocument.ReportClientDocument.PreferredViewingLocaleID = (CeLocale)_reportSettings.CultureLCID;
            _reportDocument.ReportClientDocument.LocaleID = (CeLocale)_reportSettings.CultureLCID;
            _reportDocument.ReportClientDocument.ProductLocaleID = (CeLocale)_reportSettings.CultureLCID;
        }

        private TableLogOnInfo CreateConnection()
        {
            var connectionInfo = new TableLogOnInfo();
            connectionInfo.ConnectionInfo.ServerName = _reportSettings.Server;
            connectionInfo.ConnectionInfo.DatabaseName = _reportSettings.Database;
            // Username and Password are copied only when non-empty, so integrated-security
            // databases keep the defaults.
            if (!string.IsNullOrEmpty(_reportSettings.Username))
            {
                connectionInfo.ConnectionInfo.UserID = _reportSettings.Username;
            }
            if (!string.IsNullOrEmpty(_reportSettings.Password))
            {
                connectionInfo.ConnectionInfo.Password = _reportSettings.Password;
            }

            connectionInfo.ConnectionInfo.IntegratedSecurity = _reportSettings.IntegratedSecurity;

            return connectionInfo;
        }

        /// <summary>
        /// Releases the Crystal engine resources held by the final document at the end of the
        /// request.
        /// </summary>
        private void Page_Unload(object sender, EventArgs e)
        {
            if (_reportDocument != null)
            {
                _reportDocument.Close();
                _reportDocument.Dispose();
            }
        }
    }
}
