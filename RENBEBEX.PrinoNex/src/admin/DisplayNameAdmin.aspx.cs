/*
 * Admin page for editing the per-culture display names of core objects stored in a selected
 * database. On first load, Page_Load binds the database list, selects the database from the
 * current settings and, if its id is positive, fills the object-type and culture lists through
 * LoadLists; picking another database refills them and clears the grid. btnGo_Click loads the
 * names for the chosen type and culture into the grid. btnSave_Click writes back the edited rows
 * that clash with no other row, then invalidates the translation cache for that language and
 * reloads the grid. Object type 4 is handled separately: its rows carry a unit column that takes
 * part in duplicate checks.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.PrinoNex.AppCode;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;

namespace RENBEBEX.PrinoNex.admin
{
    public partial class DisplayNameAdmin : AdminBasePage
    {
        #region Properties and Constants
        public new MP5v3 Master => (MP5v3)base.Master;
        /// <summary>
        /// Object-type id whose rows show the extra grid columns 2 and 4 and whose duplicate checks
        /// append the unit text from column 2.
        /// </summary>
        private const int _variableObjectTypeId = 4;

        #endregion

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            Page.Title = WebHelpers.PageTitle("DisplayNameAdmin");

            // Hidden on every request; only btnSave_Click shows it again, when it finds
            // duplicates.
            PanelExistsDuplicates.Visible = false;
            // Set before the IsPostBack return so the columns follow the selected object type on
            // every postback as well.
            gvwDisplayNames.Columns[2].Visible = ddlObjectType.SelectedValue == _variableObjectTypeId.ToString(CultureInfo.InvariantCulture);
            gvwDisplayNames.Columns[4].Visible = ddlObjectType.SelectedValue == _variableObjectTypeId.ToString(CultureInfo.InvariantCulture);

            if (IsPostBack) return;
            HiddenFieldDataBaseID.Value = settings.CurrentDatabaseID.ToString(CultureInfo.InvariantCulture);
            HiddenFieldDataBaseName.Value = settings.DatabaseName;

            var db = new GatewayDatabase();
            var dbs = db.ListAllDatabases();
            DropDownListDatabases.DataTextField = "DatabaseName";
            DropDownListDatabases.DataValueField = "ID";
            DropDownListDatabases.DataSource = dbs;
            DropDownListDatabases.DataBind();

            var item = DropDownListDatabases.Items.FindByValue(settings.CurrentDatabaseID.ToString(CultureInfo.InvariantCulture));
            if (item != null)
                item.Selected = true;
            // The database picker is shown only when there is more than one database to choose
            // from.
            DbSelectContainer.Visible = dbs.Count() > 1;

            var dbId = DropDownListDatabases.SelectedValue;
            int selectedDatabaseId;
            // A non-numeric, zero or negative selection hides the type, culture and grid controls
            // and leaves the grid empty.
            if (int.TryParse(dbId, out selectedDatabaseId) && selectedDatabaseId > 0)
            {
                LoadLists(selectedDatabaseId);

                lblChooseObjectType.Visible = true;
                ddlObjectType.Visible = true;
                lblChooseCulture.Visible = true;
                ddlCulture.Visible = true;
                btnGo.Visible = true;
                gvwDisplayNames.Visible = true;
                btnSaveObjectNames.Visible = gvwDisplayNames.Rows.Count > 0;
            }
            else
            {
                gvwDisplayNames.DataSource = null;
                gvwDisplayNames.DataBind();

                lblChooseObjectType.Visible = false;
                ddlObjectType.Visible = false;
                lblChooseCulture.Visible = false;
                ddlCulture.Visible = false;
                btnGo.Visible = false;
                gvwDisplayNames.Visible = false;
                btnSaveObjectNames.Visible = false;

            }
        }

        /// <summary>
        /// Fills the object-type list with the types whose Show flag is set and the culture list
        /// with all languages sorted by display name; a non-positive id leaves both lists
        /// untouched.
        /// </summary>
        void LoadLists(int selectedDatabaseId)
        {
            if (selectedDatabaseId <= 0) return;

            using (var coreObject = new CoreObjectRepository(selectedDatabaseId))
            {
                ddlObjectType.DataSource = coreObject.Get().Where(a => a.Show).Select(c =>
                {
                    // Inserts a space before each run of capitals inside a word, so a name such as
                    // "CustomReport" is listed as "Custom Report".
                    c.Name = Regex.Replace(c.Name, @"(\B[A-Z]+?(?=[A-Z][^A-Z])|\B[A-Z]+?(?=[^A-Z]))", " $1");
                    return c;
                });
            }
            ddlObjectType.DataValueField = "Id";
            ddlObjectType.DataTextField = "Name";
            ddlObjectType.DataBind();

            var languages = new LanguageRepository();
            ddlCulture.DataSource = languages.Get().OrderBy(a => a.DisplayName);
            ddlCulture.DataValueField = "Id";
            ddlCulture.DataTextField = "DisplayName";
            ddlCulture.DataBind();
        }

        protected void btnGo_Click(object sender, EventArgs e)
        {
            // int.Parse throws a FormatException if the culture list has no numeric selected
            // value.
            var culture = int.Parse(ddlCulture.SelectedValue, CultureInfo.InvariantCulture);
            var dbId = DropDownListDatabases.SelectedValue;
            int selectedDatabaseId;
            if (int.TryParse(dbId, out selectedDatabaseId) && selectedDatabaseId > 0)
            {
                using (var coreObject = new CoreObjectRepository(selectedDatabaseId))
                {
                    var source = coreObject.ListDisplayNames(int.Parse(ddlObjectType.SelectedValue, CultureInfo.InvariantCulture),
                        culture).OrderBy(a => a.defaultValue);

                    gvwDisplayNames.DataSource = source;
                    gvwDisplayNames.DataBind();

                    hf_SelectedLanguage.Value = (new LanguageRepository().Get(culture)).LanguageCode;
                    // The save button appears only when the chosen type and culture have at least
                    // one display name.
                    btnSaveObjectNames.Visible = source.Any();
                }
            }
        }

        protected void DropDownListDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selected value of 0 stands for no database; any other value clears the grid, shows
            // the selectors and reloads them for that database. int.Parse throws if the value is
            // not numeric.
            if (int.Parse(DropDownListDatabases.SelectedValue, CultureInfo.InvariantCulture) != 0)
            {
                gvwDisplayNames.DataSource = null;
                gvwDisplayNames.DataBind();

                lblChooseObjectType.Visible = true;
                ddlObjectType.Visible = true;
                lblChooseCulture.Visible = true;
                ddlCulture.Visible = true;
                btnGo.Visible = true;
                gvwDisplayNames.Visible = true;

                // Stays hidden until btnGo_Click binds rows for the newly chosen database.
                btnSaveObjectNames.Visible = false;
                LoadLists(int.Parse(DropDownListDatabases.SelectedValue, CultureInfo.InvariantCulture));
            }
            else
            {
                //No data DB is select
                gvwDisplayNames.DataSource = null;
                gvwDisplayNames.DataBind();

                lblChooseObjectType.Visible = false;
                ddlObjectType.Visible = false;
                lblChooseCulture.Visible = false;
                ddlCulture.Visible = false;
                btnGo.Visible = false;
                gvwDisplayNames.Visible = false;

                btnSaveObjectNames.Visible = false;
            }
        }

        /// <summary>
        /// Saves each row whose text box differs from its hidden original value, unless the
        /// normalized new text equals another row's current text or existing name. Normalizing
        /// removes spaces and lowercases the text; for object type 4 the unit cell text is appended
        /// first and &amp;nbsp; is stripped. Example: a row edited to "Flow Rate" with unit "m3"
        /// becomes "flowratem3" and clashes with another row whose text is "flowrate" with unit
        /// "m3".
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            LabelExistsDuplicates.Text = "";
            LabelExistsDuplicates.CssClass = "";

            var culture = int.Parse(ddlCulture.SelectedValue, CultureInfo.InvariantCulture);

            var objectTypeId = int.Parse(ddlObjectType.SelectedValue, CultureInfo.InvariantCulture);
            var dbId = DropDownListDatabases.SelectedValue;
            bool existsDuplicates = false;
            int selectedDatabaseId;
            if (int.TryParse(dbId, out selectedDatabaseId) && selectedDatabaseId > 0)
            {
                using (var coreObject = new CoreObjectRepository(selectedDatabaseId))
                {
                    for (int i = 0; i < gvwDisplayNames.Rows.Count; i++)
                    {
                        var row = gvwDisplayNames.Rows[i];
                        var customReportColumnName = ((HiddenField)row.FindControl("hf_DisplayName")).Value;
                        var reportColumnName = (TextBox)row.FindControl("txtDisplayName");
                        // Borders are reset to the neutral grey first so red marks from an earlier
                        // failed save are cleared.
                        reportColumnName.BorderColor = Color.FromArgb(221, 221, 221);
                        reportColumnName.BorderStyle = BorderStyle.Solid;
                        reportColumnName.BorderWidth = 1;
                        var newValue = reportColumnName.Text;

                        // Unchanged rows are neither checked nor saved.
                        if (customReportColumnName != newValue)
                        {
                            if (objectTypeId == _variableObjectTypeId)
                            {
                                var rowUnitName = row.Cells[2].Text.Trim();
                                newValue = (newValue + rowUnitName).Replace(" ", "").Replace("&nbsp;", "").ToLower();
                            }

                            newValue = newValue.Replace(" ", "").ToLower();
                            var duplicateFound = false;
                            // Blank or whitespace-only text skips the duplicate check and is saved
                            // as typed.
                            if (!string.IsNullOrEmpty(newValue.Trim()))
                            {
                                for (int j = 0; j < gvwDisplayNames.Rows.Count; j++)
                                {
                                    if (j != i)
                                    {
                                        var rowInner = gvwDisplayNames.Rows[j];
                                        var reportColumnNameInner = (TextBox)rowInner.FindControl("txtDisplayName");
                                        var newValueInner = reportColumnNameInner.Text;
                                        
                                        // Column 1's text serves as the other row's existing name,
                                        // so an edit also clashes with a name another row still
                                        // holds.
                                        var oldValueInner = rowInner.Cells[1].Text.Trim();

                                        if (objectTypeId == _variableObjectTypeId)
                                        {
                                            var rowUnitNameInner = rowInner.Cells[2].Text.Trim();
                                            newValueInner = (newValueInner + rowUnitNameInner).Replace(" ", "").Replace("&nbsp;", "").ToLower();
                                            oldValueInner = (oldValueInner + rowUnitNameInner).Replace(" ", "").Replace("&nbsp;", "").ToLower();
                                        }

                                        newValueInner = newValueInner.Replace(" ", "").ToLower();
                                        oldValueInner = oldValueInner.Replace(" ", "").ToLower();

                                        // A clash with another row's edited text marks both text
                                        // boxes red; a clash with its existing name marks only
                                        // this row.
                                        if (newValue == newValueInner)
                                        {
                                            duplicateFound = true;
                                            reportColumnNameInner.BorderColor = Color.Red;
                                            reportColumnName.BorderColor = Color.Red;
                                        }

                                        if (newValue == oldValueInner)
                                        {
                                            duplicateFound = true;
                                            reportColumnName.BorderColor = Color.Red;
                                        }
                                    }
                                }
                            }

                            if (!duplicateFound)
                            {
                                // The row's data key supplies the id; the text is saved exactly as
                                // typed, not in the normalized form used for comparison.
                                var id = Convert.ToInt32(gvwDisplayNames.DataKeys[row.RowIndex].Value, CultureInfo.InvariantCulture);
                                coreObject.SaveDisplayName(objectTypeId, id, culture, reportColumnName.Text);

                                ((HiddenField)row.FindControl("hf_DisplayName")).Value = reportColumnName.Text;
                            }
                            else
                            {
                                // Rows without clashes have already been saved at this point; the
                                // flag only decides whether the grid is reloaded or the warning is
                                // shown.
                                existsDuplicates = true;
                            }
                        }
                    }

                    if (!existsDuplicates)
                    {
                        var langCode = new LanguageRepository().Get(culture).LanguageCode;

                        // The cache for that language code is invalidated only when every changed
                        // row was saved, and the grid is rebound so the hidden originals match the
                        // stored values.
                        RENBEBEX.PrinoNex.AppCode.Translation.InvalidateCache(langCode);

                        gvwDisplayNames.DataSource = coreObject.ListDisplayNames(objectTypeId, culture).OrderBy(a => a.defaultValue);
                        gvwDisplayNames.DataBind();
                    }
                    else
                    {
                        // The grid is not rebound here, so the red borders and typed values stay
                        // visible for correction.
                        PanelExistsDuplicates.Visible = true;
                        LabelExistsDuplicates.Text = TranslationExpressionBuilder.TranslateAndFill("DuplicateValues");
                    }
                }
            }

        }

        #endregion Methods

    }
}
