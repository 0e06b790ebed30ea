namespace RENBEBEX.PrinoNex.CustomForms
{
    public partial class Schedule6
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
