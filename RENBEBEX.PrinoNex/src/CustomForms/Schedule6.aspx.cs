/*
 * Code-behind for the Schedule6 page. Its load handler is empty, so the page adds no server-side
 * behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RENBEBEX.PrinoNex.CustomForms
{
    public partial class Schedule6 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
