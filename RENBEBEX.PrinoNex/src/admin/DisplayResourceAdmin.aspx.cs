/*
 * Admin page that lists the entries of the String resource file for a chosen language, merged with
 * override values from LanguageRepository. Page_Load keeps the page's DatabaseID and the settings'
 * current database in step. On first load it fills the lists and binds the grid once through the
 * grid's PreRender event; after that, BtnGo_Click and paging call LoadData directly. LoadData
 * builds the resx path, keeps the parsed file in ViewState and binds a table sorted by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.PrinoNex.AppCode;
using ResxWebEditor.Code;

namespace RENBEBEX.PrinoNex.admin
{
    public partial class DisplayResourceAdmin : AdminBasePage
    {
        private readonly LanguageRepository _languageRepository = new LanguageRepository();

        public new MP5v3 Master => (MP5v3) base.Master;

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            Page.Title = WebHelpers.PageTitle("DisplayResourceAdmin");

            // A zero current database in settings is filled from the page's DatabaseID; otherwise
            // the settings value wins.
            if (settings.CurrentDatabaseID == 0)
            {
                settings.CurrentDatabaseID = DatabaseID; //setting option
            }
            else
            {
                DatabaseID = settings.CurrentDatabaseID;
            }

            if (Page.IsPostBack) return;
            LoadLists();

            // Registered only on the first request, because handlers added in code are not kept
            // across postbacks; by PreRender the culture list is bound, so LoadData can read its
            // selection.
            gvwDisplayNames.PreRender += LoadData;
        }
        #endregion Events

        #region Properties

        /// <summary>
        /// Path where are stored resource
        /// </summary>

        public string Path
        {
            // Defaults to the application root folder while nothing is stored in ViewState.
            get => (string) (ViewState["Path"] ?? Server.MapPath(@"~/"));
            set => ViewState["Path"] = value;
        }

        protected int DatabaseID
        {
            get =>
                ViewState["DatabaseID"] == null ? 0 : (int) ViewState["DatabaseID"];
            set => ViewState["DatabaseID"] = value;
        }

        #endregion Properties

        #region Methods

        void LoadLists()
        {
        
            // The delegate builds each key from path1[0] by removing path1[1] and the
            // App_LocalResources and App_GlobalResources folder names; only the entry whose key is
            // "String" is added, with the key as text and the file path as value.
            SortedList<string, string> orderedList =
                            ResXUnified.GetResXInDirectory(Path, delegate (string[] path1) { return path1[0].Replace(path1[1], "").Replace("App_LocalResources", "").Replace("App_GlobalResources", ""); });


            foreach (var item in orderedList)
            {
                switch (item.Key)
                {
                    case "String":
                        ddlObjectType.Items.Add(new ListItem(item.Key, item.Value));
                        break;
                }
            }

            ddlCulture.DataSource = _languageRepository.Get().OrderBy(a => a.DisplayName);
            ddlCulture.DataValueField = "Id";
            ddlCulture.DataTextField = "DisplayName";
            ddlCulture.DataBind();
        }


        protected void BtnGo_Click(object sender, EventArgs e)
        {
            LoadData(null, EventArgs.Empty);
        }


        private void LoadData(object sender, EventArgs e)
        {
            hf_SelectedLanguage.Value = _languageRepository.Get(int.Parse(ddlCulture.SelectedValue, CultureInfo.InvariantCulture)).LanguageCode;
            // en-GB maps to the neutral file: "en-GB" gives "String.resx" and "de-DE" gives
            // "String.de-DE.resx", and the folder part of the selected value, up to its last
            // "String.", is kept in front.
            string languageFile = "String." + (hf_SelectedLanguage.Value == "en-GB" ? "" : (hf_SelectedLanguage.Value).ToString() + ".") + "resx";
            string path = ddlObjectType.SelectedValue.Substring(0, ddlObjectType.SelectedValue.LastIndexOf("String.", StringComparison.Ordinal)) + languageFile;

            Unified = new ResXUnified(path);

            DataTable dataTable;

            dataTable = Unified.ToSingleLanguageDataTable(false, "Default", hf_SelectedLanguage.Value);

            LanguageRepository repo = new LanguageRepository();
            var fieldOverrides = repo.GetUserDefinedFieldOverrides().ToList();

            var overrides = repo.GetOverrides(hf_SelectedLanguage.Value);

            // Add the overrides to the datatable
            foreach (var item in overrides)
            {
                var row = dataTable.Rows.Find(item.Key);
                var userDefined = fieldOverrides.FirstOrDefault(x => x.KeyValue == item.Key);

                // Column 1 takes the user-defined display value when one exists; column 2 shows
                // the override unless it equals that value, in which case it is left empty. Keys
                // with no matching row are skipped.
                if (userDefined != null && row != null)
                {
                    row.SetField(1, userDefined.DisplayValue ?? "");
                }

                if (row != null)
                    row.SetField(2, (userDefined?.DisplayValue == item.Value.Override) ? "" : item.Value.Override ?? "");
            }

            dataTable.DefaultView.Sort = "id ASC";
            // ToTable copies the rows in sorted order so the grid and its paging follow id order.
            gvwDisplayNames.DataSource = dataTable.DefaultView.ToTable().AsDataView();
            gvwDisplayNames.DataBind();


            btnSave.Visible = gvwDisplayNames.Rows.Count > 0;
        }

        protected ResXUnified Unified
        {
            get => (ResXUnified)ViewState["Unified"];
            set => ViewState["Unified"] = value;
        }

     protected void gvwDisplayNames_OnPageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            gvwDisplayNames.PageIndex = e.NewPageIndex;
            this.LoadData(null, EventArgs.Empty);
        }
        #endregion Methods

    }
}
