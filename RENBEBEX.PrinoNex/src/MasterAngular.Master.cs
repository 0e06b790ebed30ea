/*
 * Master page for Angular pages: it adds content placeholders and two settable properties to
 * BaseMasterPage and builds the culture-specific Angular locale script reference.
 */
using System.Threading;
using System.Web;
using System.Web.UI;
using RENBEBEX.PrinoNex.Services;

namespace RENBEBEX.PrinoNex
{
    public class MasterAngular : BaseMasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
		protected System.Web.UI.WebControls.ContentPlaceHolder BreadcrumbPageTop;
		protected System.Web.UI.WebControls.ContentPlaceHolder mainBodyContent;
		protected System.Web.UI.WebControls.PlaceHolder fdgServerSideHeaderRender;
		protected System.Web.UI.WebControls.ContentPlaceHolder PageSpecificScripts;
        protected System.Web.UI.WebControls.ContentPlaceHolder PostPageScripts;

        public string ManifestURL { get; set; }
        public string AngularApp { get; set; }

        //
        // Required for Angular to load the correct culture file (for the datepicker etc)
        //
        public static string GetAngularLocalisation()
        {
            // Uses the thread culture name as is, so de-DE gives
            // ~/Scripts/i18n/angular-locale_de-DE.js, and returns what ResourceVersioning.RenderJs
            // produces as a string.
            return ResourceVersioning.RenderJs(@"~/Scripts/i18n/angular-locale_" + System.Threading.Thread.CurrentThread.CurrentCulture.Name + ".js").ToString();
        }
    }
}
