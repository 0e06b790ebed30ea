// Stand-in for SAP Crystal Reports' CrystalDecisions.Web (not served; the real viewer is Windows-only).
// Only the members RENBEBEX.Reports calls. The viewer renders the report's own lines as plain HTML.
using System.Web;
using System.Web.UI;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Web
{
    public enum ToolPanelViewType
    {
        GroupTree = 1,
    }

    public class CrystalReportViewer : Control
    {
        public ToolPanelViewType ToolPanelView { get; set; }
        public object ReportSource { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<div id=\"" + ClientID + "\" class=\"crystal-report-viewer\">");
            if (ReportSource is ReportDocument report)
            {
                foreach (string line in report.Describe())
                {
                    writer.Write("<p>" + HttpUtility.HtmlEncode(line) + "</p>");
                }
            }
            writer.Write("</div>");
        }
    }
}
