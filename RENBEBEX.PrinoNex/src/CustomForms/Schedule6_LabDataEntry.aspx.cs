/*
 * Code-behind for a lab data entry form page. On load it reads DBID and SELID from the request and
 * points the stored settings at that database. It then looks up the selection's name, records the
 * current culture's separators and names, and sets the Angular master page's manifest URL and app
 * name. The public Get* methods return strings for the page to emit. GetFormParameters reflects
 * the request only after Page_Load has filled the parameters.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.Selections;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex.CustomForms
{
    public class LabDataEntry : System.Web.UI.Page
    {
        /// <summary>
        /// Holds one request's parameters; filled in Page_Load and turned into JSON by
        /// GetFormParameters.
        /// </summary>
        private readonly FormParameters m_pFormParameters = new FormParameters();

        private class FormParameters
        {
            public long DBID { get; set; }

            public long SELID { get; set; }

            public string DBName { get; set; }

            public string SelectionName { get; set; }

            public string Culture { get; set; }

            public string sDecimalSeperator { get; set; }

            public string sThousandSeperator { get; set; }

            public string sLanguageCode { get; set; }

            public string sLanguage { get; set; }
        }

        /// <summary>
        /// returns the Master page as the correct type
        /// </summary>
        public MasterAngular Master
        {
            get => (MasterAngular)base.Master;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Convert.ToInt64 returns 0 for a missing value and throws FormatException for
            // non-numeric text.
            m_pFormParameters.DBID = Convert.ToInt64(HttpContext.Current.Request["DBID"], CultureInfo.InvariantCulture);
            m_pFormParameters.SELID = Convert.ToInt64(HttpContext.Current.Request["SELID"], CultureInfo.InvariantCulture);

            var targetSettings = new Settings();
            // The database name is looked up only when the requested database differs from the one
            // in settings; otherwise the stored name is reused.
            if (targetSettings.CurrentDatabaseID != m_pFormParameters.DBID)
            {
                targetSettings.CurrentDatabaseID = (int)m_pFormParameters.DBID; 
                m_pFormParameters.DBName = WebHelpers.GetDatabaseName(m_pFormParameters.DBID);
                targetSettings.DatabaseName = m_pFormParameters.DBName;
            }
            else
            {
                m_pFormParameters.DBName = targetSettings.DatabaseName;
            }
            
            // The selection is read through the settings just updated, so it comes from the
            // requested database.
            Selection selection = LegacySelectionManager.GetStoredSelectionDetails(targetSettings, (int)m_pFormParameters.SELID);
            m_pFormParameters.SelectionName = selection.sName;
            // Separators come from the current request's culture, e.g. "," and "." for de-DE.
            m_pFormParameters.sDecimalSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            m_pFormParameters.sThousandSeperator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
            m_pFormParameters.sLanguageCode = CultureInfo.CurrentCulture.Name;
            m_pFormParameters.sLanguage = CultureInfo.CurrentCulture.DisplayName;

            // DBID 5 and SELID 12 give ~/CustomForms/FormManifest.ashx?DBID=5&SELID=12.
            Master.ManifestURL = "~/CustomForms/FormManifest.ashx?DBID=" + 
                Convert.ToString(m_pFormParameters.DBID, CultureInfo.InvariantCulture) + "&SELID=" + 
                Convert.ToString(m_pFormParameters.SELID, CultureInfo.InvariantCulture);
            Master.AngularApp = "customform";
        }

        public string GetFormParameters()
        {
            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            // Property names become JSON keys exactly as written, e.g.
            // {"DBID":5,"SELID":12,...,"sDecimalSeperator":","}.
            return oSerializer.Serialize(m_pFormParameters);
        }

        public string GetCultureID()
        {
            return Thread.CurrentThread.CurrentCulture.Name;
        }

        public string GetLangID()
        {
            // Returns the UI culture, which can differ from the formatting culture returned by
            // GetCultureID.
            return Thread.CurrentThread.CurrentUICulture.Name;
        }

        [SuppressMessage("ReSharper", "InconsistentNaming")]
        public string GetMP5Resource(string sKey)
        {
            return RENBEBEX.PrinoNex.AppCode.TranslationExpressionBuilder.TranslateAndFill(sKey).ToString();
        }

        public string GetPageResource(string sKey)
        {
            return GetLocalResourceObject(sKey).ToString();
        }

        public string GetResource(string sKey)
        {
            // Returns the key itself without any lookup.
            return sKey;
        }
    }
}
