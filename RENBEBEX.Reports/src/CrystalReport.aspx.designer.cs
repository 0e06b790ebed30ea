namespace RENBEBEX.Reports
{
    public partial class CrystalReport
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CrystalDecisions.Web.CrystalReportViewer crvReportViewer;
    }
}
