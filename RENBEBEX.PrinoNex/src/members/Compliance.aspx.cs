/*
 * Shows a manager-only compliance grid page: it checks access, fills a dropdown of threshold
 * tables and builds a breadcrumb trail from query-string values. Page_Load denies non-managers,
 * sets the title and leaves for the feature-disabled page when consent is not enabled. On first
 * load only, it sends an empty query string back to the list form, binds the dropdown under a
 * placeholder, and copies the grid, rule id and level type into hidden fields. When both a rule id
 * and a level type are given, the breadcrumb built from the grid id alone is replaced by a longer
 * one.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using BOL.BusinessLogicLayer;
using BOL.DataAccessLayer;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.AppCode;

using DAL;
using BOL.EF_Repositories;
using BOL;
using BOL.EF_Domains;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.members
{
    public class Compliance : BasePage
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl breadcrumb;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl compliancegridrule;
        protected global::System.Web.UI.WebControls.DropDownList DDLComplianceGrid;
        protected global::System.Web.UI.WebControls.TextBox sName;
        protected global::System.Web.UI.WebControls.TextBox sAction;
        protected global::System.Web.UI.WebControls.TextBox sComment;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSelectedComplianceGridFromPreviousPage;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSelectedThresholdLevelTypeFromPreviousPage;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSelectedThresholdRuleIDFromPreviousPage;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldPreviousVariableID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldPreviousUpperOrLower;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldthresholdleveltype;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldLTHRESHOLDLEVELID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldPreviousValue;

        /// <summary>
        /// Hides the base Master with a typed cast, so a master page of any other type throws
        /// InvalidCastException on access.
        /// </summary>
        public MP5v3 Master
        {
            get { return (MP5v3)base.Master; }
        }

        public Compliance()
        {
            PageNeedsSelections = false;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            DenyAccessIfNotManager();
            
            // Page title
            Page.Title = global::RENBEBEX.PrinoNex.AppCode.WebHelpers.PageTitle("Compliance");
            
            // Features check
            if (!HasAccessTo(FeatureCode.Consent))
            {
                // Passing false skips ending the response here, so CompleteRequest and the return
                // are what stop the rest of Page_Load and the pipeline from running.
                Response.Redirect("~/FeatureNotEnabled", false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            // Built on every request, postbacks included, though only the first-load branch uses
            // it.
            Settings settings = new Settings();
            Threshold threshold = new Threshold(settings);

            if (!IsPostBack)
            {

                if (Request.QueryString.Count == 0)
                {
                    // Without the endResponse argument this redirect ends the request at once, so
                    // the lines below run only when some query value exists.
                    Response.Redirect("~/members/Compliancewebform.aspx");
                }

                string sel = Request.QueryString["compliancegridid"];
                string thresholdleveltype = Request.QueryString["thresholdleveltype"];
                string gridruleid = Request.QueryString["thresholdruleid"];
                string gridrulename = Request.QueryString["thresholdrulename"];

                DDLComplianceGrid.DataSource = threshold.Sproc_WEB_ThresholdTable_Select();
                DDLComplianceGrid.DataTextField = "sLongName";
                DDLComplianceGrid.DataValueField = "lThresholdID";
                DDLComplianceGrid.DataBind();
                // Inserted after DataBind, because binding replaces the item list; the value -1
                // marks that no grid is chosen.
                DDLComplianceGrid.Items.Insert(0, new ListItem("Select Compliance Grid", "-1"));
                DDLComplianceGrid.SelectedIndex = 0;

                // Encoded so a rule name taken from the query string shows as text instead of
                // markup.
                compliancegridrule.InnerHtml = WebUtility.HtmlEncode(gridrulename);

              
                    // Grid-only breadcrumb: Control Panel, a Consent link to the list, a
                    // Compliances link keeping the grid id, then a plain Consent item.
                    if (sel != null)
                    {
                        HiddenFieldSelectedComplianceGridFromPreviousPage.Value = sel;
                        breadcrumb.InnerHtml = "<li id=\"bcControlPanelListItem\">" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("ControlPanel")) + "</li><li id=\"complianceHome\"><a href='ComplianceWebForm.aspx'>" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Consent")) + "</a></li><li><a href='ComplianceWebForm.aspx?compliancegridid=" + WebUtility.HtmlEncode(sel) + "'>" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Compliances")) + "</a></li><li>" + TranslationExpressionBuilder.TranslateAndFill("Consent") + "</li>";
                    }

                    // Both values are needed; the markup below overwrites any breadcrumb set just
                    // above. For ?compliancegridid=5&thresholdruleid=12&thresholdleveltype=2 the
                    // links point to ...?compliancegridid=5&thresholdleveltype=2 and
                    // ...?compliancegridid=5&thresholdruleid=12&thresholdleveltype=2. If the grid
                    // id is missing, sel is null and those links carry an empty compliancegridid.
                    if (gridruleid != null && thresholdleveltype != null)
                    {
                        HiddenFieldSelectedThresholdRuleIDFromPreviousPage.Value = gridruleid;
                        HiddenFieldSelectedThresholdLevelTypeFromPreviousPage.Value = thresholdleveltype;
                        // The bcComplianceName div is left empty by this code.
                        breadcrumb.InnerHtml = "<li id=\"bcControlPanelListItem\">" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("ControlPanel")) + "</li><li id=\"complianceHome\"><a href='ComplianceWebForm.aspx'>" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Consent")) + "</a></li><li><a href='ComplianceWebForm.aspx?compliancegridid=" + WebUtility.HtmlEncode(sel) + "&thresholdleveltype=" + WebUtility.HtmlEncode(thresholdleveltype) + "'><div style='display:inline' id='bcComplianceName'></div></a></li><li><a href='ComplianceWebForm.aspx?compliancegridid=" + WebUtility.HtmlEncode(sel) + "&thresholdruleid=" + WebUtility.HtmlEncode(gridruleid) + "&thresholdleveltype=" + WebUtility.HtmlEncode(thresholdleveltype) + "'>" + WebUtility.HtmlEncode(gridrulename) + "</a></li><li>" + WebUtility.HtmlEncode(TranslationExpressionBuilder.TranslateAndFill("Grid")) + "</li>";
                    }
                
            }
        }

        protected void Page_AfterLoad(object sender, EventArgs e)
        {
            
        }

    }
}
