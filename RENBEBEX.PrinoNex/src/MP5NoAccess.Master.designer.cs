namespace RENBEBEX.PrinoNex
{
    public partial class MP5NoAccess
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl MasterPageBodyTag;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder PostPageScripts;
    }
}
