namespace RENBEBEX.PrinoNex.admin
{
    public partial class DisplayResourceAdmin
    {
        protected global::System.Web.UI.WebControls.Literal litManageDB;

        protected global::System.Web.UI.WebControls.Label lblChooseObjectType;

        protected global::System.Web.UI.WebControls.DropDownList ddlObjectType;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.Literal lblChooseCulture;

        protected global::System.Web.UI.WebControls.DropDownList ddlCulture;

        protected global::System.Web.UI.WebControls.Button btnGo;

        protected global::System.Web.UI.WebControls.GridView gvwDisplayNames;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.HiddenField hf_SelectedLanguage;
    }
}
