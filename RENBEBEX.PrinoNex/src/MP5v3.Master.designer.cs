namespace RENBEBEX.PrinoNex
{
    public partial class MP5v3
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder masterstyles;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder baseUrl;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder SpinnerLoaded;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder BreadcrumbPageTop;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder PostPageScripts;
    }
}
