/*
 * Runs a manager-only compliance page. On each request it checks manager access and the
 * compliance-tracking feature, redirecting when the feature is off, then clears temporary folders
 * through a ComplianceGridManager. On the first request only, it binds the threshold grid with an
 * extra "Add Consent" entry of ID 0, binds the variable and sample-point lists to two repeaters
 * each, and copies three query-string values into hidden fields for client script. The item-bound
 * handler turns each threshold into an icon link that opens a client-side dialog for that
 * threshold's ID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ninject;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces.Data.Variables;
using RENBEBEX.BOL.Interfaces.UserDefinedFields;
using RENBEBEX.BOL.Interfaces.Users;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Sites;
using RENBEBEX.BOL.Interfaces.Settings;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Interfaces.Security;
using RENBEBEX.BOL.Settings;
using RENBEBEX.BOL.Enums;
// ReSharper disable once RedundantUsingDirective
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Compliance;


namespace RENBEBEX.PrinoNex.members
{
  public class ComplianceWebForm : BasePage
  {
    protected Repeater rptrComplianceGrid;
    protected Repeater rptrVariables;
    protected Repeater rptrSamplePoints;
    
    protected Repeater rptrVariablesDynamicFilter;
    protected Repeater rptrSamplePointsDynamicFilter;

    protected HiddenField FWTPICcompliancegridid;
    protected HiddenField FWTPICthresholdleveltype;
    protected HiddenField FWTPICthresholdruleid;

    protected HiddenField HiddenFieldRestoreThisElementpID;
    protected HiddenField HiddenFieldItIsARuleCopy;
    protected HiddenField HiddenFieldLevelTypeViewOrdAdd;
    protected HiddenField HiddenFieldLevelTypeViewOrdAddSmall;
    
    [Ninject.Inject]
    public IVariableRepository VariableRepository { get; set; }

    public MP5v3 Master => (MP5v3)base.Master;

    public ComplianceWebForm()
    {
      this.PageNeedsSelections = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      this.DenyAccessIfNotManager();
      this.Page.Title = WebHelpers.PageTitle("Compliance");
      if (!this.HasAccessTo(FeatureCode.ComplianceTracking)) {
        // Passing false avoids aborting the thread, and CompleteRequest skips the rest of the
        // pipeline, but the page code still runs, so the return is what stops the rest of
        // Page_Load.
        this.Response.Redirect("~/FeatureNotEnabled", false);
        this.Context.ApplicationInstance.CompleteRequest();
        return;
      }

      //Scripts needs this.
      HiddenFieldRestoreThisElementpID.Value = "0";
      
      var complianceGridManager = new ComplianceGridManager();
      // This runs on postbacks too, because it sits before the IsPostBack check.
      complianceGridManager.Threshold_CleanFromTempFoldersYouCreated();

      if (!this.IsPostBack) {
        var thresholdList = complianceGridManager.GetThresholds().ToList();
        // The ID 0 entry is appended last, so it becomes the final tile, and
        // rptrComplianceGrid_ItemDataBound gives it a plus icon.
        thresholdList.Add(new ComplianceGrid { ID = 0, sName = this.GetResource("Add") + " " + this.GetResource("Consent") });
        this.rptrComplianceGrid.DataSource = thresholdList; 
        this.rptrComplianceGrid.DataBind();

        // The async call is waited on synchronously, and the result is materialised once so both
        // variable repeaters bind the same list.
        var varSuiteVariableShortRecords = VariableRepository.GetWithVariableSuite().GetAwaiter().GetResult().ToList();
        this.rptrVariables.DataSource = varSuiteVariableShortRecords;
        this.rptrVariables.DataBind();
        
        this.rptrVariablesDynamicFilter.DataSource = varSuiteVariableShortRecords;
        this.rptrVariablesDynamicFilter.DataBind();

        // The list is built before the repository is disposed, which lets the second DataBind
        // after the using block still work.
        using (var samplePointRepository = new LegacySamplePointRepository(this.DAL)) {
          var siteGroupSamplePointShortRecords = samplePointRepository.GetAll().ToList();
          this.rptrSamplePoints.DataSource = siteGroupSamplePointShortRecords;
          this.rptrSamplePoints.DataBind();
          
          this.rptrSamplePointsDynamicFilter.DataSource = siteGroupSamplePointShortRecords;
        }
        this.rptrSamplePointsDynamicFilter.DataBind();
        
        
        
        var qsCompliancegridid = this.Request.QueryString["compliancegridid"];
        var qsThresholdleveltype = this.Request.QueryString["thresholdleveltype"];
        var qsruleid = this.Request.QueryString["thresholdruleid"];

        // An absent parameter becomes an empty string, so client script always gets a string
        // telling it which grid, level type and rule to reopen.
        if (qsCompliancegridid != null)        
          this.FWTPICcompliancegridid.Value = qsCompliancegridid;
        else
          this.FWTPICcompliancegridid.Value = "";

        if (qsThresholdleveltype != null)
          this.FWTPICthresholdleveltype.Value = qsThresholdleveltype;
        else
          this.FWTPICthresholdleveltype.Value = "";

        if (qsruleid != null)
          this.FWTPICthresholdruleid.Value = qsruleid;
        else
          this.FWTPICthresholdruleid.Value = "";
      }
    }

    protected void rptrComplianceGrid_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
      var result = (ComplianceGrid)e.Item.DataItem;

      var link = (HtmlAnchor)e.Item.FindControl("iconLink");
      var text = (Literal)e.Item.FindControl("iconText");

      var newRow = (Panel)e.Item.FindControl("newRow");

      // Shows the row-break panel on every twelfth item: ItemIndex 11 gives (11 + 1) % 12 == 0,
      // and so does 23.
      if ((e.Item.ItemIndex + 1) % 12 == 0)
      {
        newRow.Visible = true;
      }

      var pro = result.sName;

      // The name comes from data and is written as literal markup, so it is HTML-encoded first.
      text.Text = Server.HtmlEncode(pro);

      // The ID is an integer, so the script only gets a number, and ID 0 opens the dialog for a
      // new consent.
      link.Attributes.Add("onclick", "return compliancegridmanagementjs.thresholdobject.opendialogpopup(" + result.ID.ToString() + ");");

      if (result.ID == 0)
      {
        var icon = (HtmlGenericControl)e.Item.FindControl("icon");

        // Removing before adding replaces the whole class value instead of adding to the
        // template's icon classes.
        icon.Attributes.Remove("class");
        icon.Attributes.Add("class", "fas fa-plus fa-3x");
      }
    }
  }
}
