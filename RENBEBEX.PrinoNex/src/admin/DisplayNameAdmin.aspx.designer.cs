namespace RENBEBEX.PrinoNex.admin
{
    public partial class DisplayNameAdmin
    {
        protected global::System.Web.UI.WebControls.Literal litManageDB;

        protected global::System.Web.UI.WebControls.Literal Literal2;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldDataBaseID;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldDataBaseName;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DbSelectContainer;

        protected global::System.Web.UI.WebControls.Literal LabelChooseDatabase;

        protected global::System.Web.UI.WebControls.DropDownList DropDownListDatabases;

        protected global::System.Web.UI.WebControls.Literal lblChooseObjectType;

        protected global::System.Web.UI.WebControls.DropDownList ddlObjectType;

        protected global::System.Web.UI.WebControls.Literal lblChooseCulture;

        protected global::System.Web.UI.WebControls.DropDownList ddlCulture;

        protected global::System.Web.UI.WebControls.Button btnGo;

        protected global::System.Web.UI.WebControls.Panel PanelExistsDuplicates;

        protected global::System.Web.UI.WebControls.Label LabelExistsDuplicates;

        protected global::System.Web.UI.WebControls.GridView gvwDisplayNames;

        protected global::System.Web.UI.WebControls.Button btnSaveObjectNames;

        protected global::System.Web.UI.WebControls.HiddenField hf_SelectedLanguage;
    }
}
