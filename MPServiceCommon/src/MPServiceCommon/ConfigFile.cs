/*
 * Wraps an XML settings document whose root element is "configuration" and gives typed access to
 * its single-valued settings, its application entries under "applications" and its database
 * entries under "GatewayDatabases". The document is loaded from a path found through the
 * Win32_Service entry for MonitorProService (or an app setting under Mono), loaded from a given
 * path, or taken ready-made from the caller. Every typed property goes through ConfigSetting,
 * which reads or writes an element's "value" attribute and, on the first read of certain missing
 * settings, inserts a default or renames an older element. All edits, including those defaults,
 * stay in memory until Save writes the whole document back to ConfigFilePath. Numeric getters use
 * int.Parse or double.Parse, so a stored value that is not a number throws.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Configuration;
using System.Management;
using System.Windows.Forms;
using System.Xml;
namespace RENBEBEX.MPService.Common
{
    using MPServiceCommon;

    /// <summary>
    /// Instances hold one XmlDocument plus the path it came from; nothing is written to disk except
    /// by Save.
    /// </summary>
    [Serializable()]
    public class ConfigFile
    {
        #region " Variables "

        /// <summary>
        /// Stays null when built from an XmlDocument; Save needs it set first.
        /// </summary>
        private string _ConfigFilePath = null;
        /// <summary>
        /// Starts as an empty document; OpenConfigFile loads into it or the XmlDocument constructor
        /// replaces it.
        /// </summary>
        private XmlDocument _Config = new XmlDocument();
        /// <summary>
        /// Rebuilt on every ApplicationList read, so the returned list is a snapshot and editing it
        /// does not change the document.
        /// </summary>
        private List<string> _applications = new List<string>();
        /// <summary>
        /// Rebuilt on every GatewayDatabaseList read, in the same way as _applications.
        /// </summary>
        private List<string> _gatewaydatabases = new List<string>();

        #endregion // Variables

        #region " Constructors "

        // Default constructor
        public ConfigFile()
        {
            // Sets _ConfigFilePath to "" when the service entry can't be found, which sends the
            // constructor to the error branch.
            GetConfigFilePath();
            if (!string.IsNullOrEmpty(_ConfigFilePath))
            {
                OpenConfigFile();
            }
            else
            {
                // Err().Raise throws, so construction fails with error 1000 instead of leaving an
                // empty document.
                Information.Err().Raise(1000, "ConfigFile/New", "Unable to locate the Monitor Pro Config File");
            }
        }
        public ConfigFile(XmlDocument configXMLDocument)
        {
            // The caller's document object itself is kept, so edits made here show up in it, and
            // no path is set.
            _Config = configXMLDocument;
        }
        public ConfigFile(string path)
        {
            // Only emptiness is checked here; a path to a missing or malformed file makes
            // XmlDocument.Load throw.
            _ConfigFilePath = path;
            if (!string.IsNullOrEmpty(_ConfigFilePath))
            {
                OpenConfigFile();
            }
            else
            {
                Information.Err().Raise(1000, "ConfigFile/New", "Unable to locate the Monitor Pro Config File");
            }
        }


        #endregion // Constructors

        #region " Public Members "

        public string ConfigFilePath
        {
            get { return _ConfigFilePath; }
            // Setting this does not reload anything; it only changes where Save writes.
            set { _ConfigFilePath = value; }
        }
        public int MaxImporters
        {
            get
            {
                // Reads the element spelled MaxImporterProceses; if it is missing, ConfigSetting
                // inserts it with "5".
                return int.Parse(ConfigSetting("MaxImporterProceses"));
            }
            set
            {
                ConfigSetting("MaxImporterProceses", value.ToString());
            }
        }
        public double ImporterTimeoutInMinutes
        {
            get
            {
                // Both directions use the invariant culture, so "1.5" round-trips the same on
                // machines with a comma decimal separator.
                return double.Parse(ConfigSetting("ImporterTimeoutInMinutes"), CultureInfo.InvariantCulture);
            }
            set
            {
                ConfigSetting("ImporterTimeoutInMinutes", value.ToString(CultureInfo.InvariantCulture));
            }
        }
        public string FileImporterPath
        {
            get
            {
                return ConfigSetting("FileImporterPath");
            }
            set
            {
                ConfigSetting("FileImporterPath", value);
            }
        }
        public int ImporterRecheckInMinutes
        {
            get
            {
                // An older ImporterRecheck value is copied over verbatim on first read, so any
                // non-integer text in it throws here.
                return int.Parse(ConfigSetting("ImporterRecheckInMinutes"));
            }
            set
            {
                ConfigSetting("ImporterRecheckInMinutes", value.ToString());
            }
        }
        public int ImporterCleanupIntervalInMinutes
        {
            get
            {
                return int.Parse(ConfigSetting("ImporterCleanupIntervalInMinutes"));
            }
            set
            {
                ConfigSetting("ImporterCleanupIntervalInMinutes", value.ToString());
            }
        }
        public int TcpPort
        {
            get
            {
                return int.Parse(ConfigSetting("TcpPort"));
            }
            set
            {
                ConfigSetting("TcpPort", value.ToString());
            }
        }
        public string ConnectionPassword
        {
            get
            {
                return ConfigSetting("ConnectionPassword");
            }
            set
            {
                ConfigSetting("ConnectionPassword", value);
            }
        }
        public string ConnectionUserName
        {
            get
            {
                return ConfigSetting("ConnectionUserName");
            }
            set
            {
                ConfigSetting("ConnectionUserName", value);
            }
        }
        public bool ConnectUsingWinAuth
        {
            get
            {
                // ToLower makes "True" and "TRUE" count as true; any other text is false. The
                // setter writes lowercase.
                return ConfigSetting("ConnectUsingWinAuth").ToLower() == "true";
            }
            set
            {
                ConfigSetting("ConnectUsingWinAuth", value ? "true" : "false");
            }
        }
        public bool DebugMode
        {
            get
            {
                // "debug" has no default in ConfigSetting, so reading it while the element is
                // absent raises error 1000.
                return ConfigSetting("debug").ToLower() == "true";
            }
            set
            {
                // bool.ToString writes "True" or "False"; the getter lowercases before comparing,
                // so the value round-trips.
                ConfigSetting("debug", value.ToString());
            }
        }
        public string ConnectionFile
        {
            get
            {
                return ConfigSetting("ConnectionFile");
            }
            set
            {
                ConfigSetting("ConnectionFile", value);
            }
        }
        public string DateUpdated
        {
            get
            {
                // SaveDate is passed through as raw text and has no default, so a missing element
                // raises error 1000.
                return ConfigSetting("SaveDate");
            }
            set
            {
                ConfigSetting("SaveDate", value);
            }
        }
        public bool EnterpriseMode
        {
            get
            {
                return ConfigSetting("EnterpriseMode").ToLower() == "true";
            }
            set
            {
                ConfigSetting("EnterpriseMode", value.ToString());
            }
        }
        public bool UseDesktopImporter
        {
            get
            {
                string v = "";
                try
                {
                    // A missing element is normally created with "true" by ConfigSetting; the
                    // catch gives the same answer when the lookup itself throws.
                    v = ConfigSetting("UseDesktopImporter");
                }
                catch (Exception)
                {
                    v = "true";
                }
                // An empty value attribute reads as false, not as the default.
                return !string.IsNullOrEmpty(v) && v.ToLower() == "true";
            }
            set
            {
                ConfigSetting("UseDesktopImporter", value.ToString());
            }
        }
        public bool UseEightPointThreeTypeFilenames
        {
            get
            {
                string v = "";
                try
                {
                    v = ConfigSetting("UseEightPointThreeTypeFilenames");
                }
                catch (Exception)
                {
                    // Any failure of the lookup reads as false, matching the default ConfigSetting
                    // inserts.
                    v = "false";
                }
                return !string.IsNullOrEmpty(v) && v.ToLower() == "true";
            }
            set
            {
                ConfigSetting("UseEightPointThreeTypeFilenames", value.ToString());
            }
        }
        public int RemoveWebFileUploadsOlderThanInDays
        {
            get
            {
                // Gives 30 only when the lookup throws (this name has no default, so a missing
                // element raises); an empty or non-numeric value gives 0, because TryParse sets
                // result to 0 on failure. For example "abc" gives 0 and an absent element gives
                // 30. There is no setter.
                int result = 0;
                try
                {
                    string v = ConfigSetting("RemoveWebFileUploadsOlderThanInDays");
                    if (!string.IsNullOrEmpty(v))
                    {
                        if (int.TryParse(v, out result))
                        {
                            return result;
                        }
                    }
                }
                catch (Exception)
                {
                    result = 30;
                }
                return result;
            }
        }
        public bool EnableReportFileCleanup
        {
            get
            {
                // A missing element is inserted as "false" on first read.
                return ConfigSetting("EnableReportFileCleanup").ToLower() == "true";
            }
            set
            {
                ConfigSetting("EnableReportFileCleanup", value.ToString());
            }
        }
        public int ReportFileCleanupIntervalInMinutes
        {
            get
            {
                // A missing element is inserted as "60" on first read.
                return int.Parse(ConfigSetting("ReportFileCleanupIntervalInMinutes"));
            }
            set
            {
                ConfigSetting("ReportFileCleanupIntervalInMinutes", value.ToString());
            }
        }
        public int ScheduledImporterTimeoutInMinutes
        {
            get
            {
                // A missing element is inserted as "120" on first read.
                return int.Parse(ConfigSetting("ScheduledImporterTimeoutInMinutes"));
            }
            set
            {
                ConfigSetting("ScheduledImporterTimeoutInMinutes", value.ToString());
            }
        }
        #endregion // Public Members

        #region " Private Methods "

        private void OpenConfigFile()
        {
            // Replaces the document's content with the file's; throws if the file is missing or
            // not well-formed XML.
            _Config.Load(_ConfigFilePath);
        }
        public void Save()
        {
            // Writes the whole document, including elements that ConfigSetting inserted or renamed
            // during reads.
            _Config.Save(_ConfigFilePath);
        }
        /// <summary>
        /// Finds the settings file beside the service executable: the WMI PathName is the
        /// executable path, possibly quoted. Exceptions are caught only under Mono; elsewhere they
        /// propagate to the constructor.
        /// </summary>
        private void GetConfigFilePath()
        {
            string v = "";
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Service Where Name=\"MonitorProService\"");
                // If several entries match, the last PathName wins.
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    v = queryObj.GetPropertyValue("PathName").ToString();
                }
            }
            catch (Exception) when (Type.GetType("Mono.Runtime") != null)
            {
                // Mono has no WMI: the ServiceConfigFile setting (relative to the program's folder)
                // names the service's ServiceConfig.xml instead.
                string setting = ConfigurationManager.AppSettings["ServiceConfigFile"];
                // With no setting, control falls through to the check below; v is normally still
                // "", so the path becomes "".
                if (!string.IsNullOrEmpty(setting))
                {
                    // A relative setting is resolved against the program's folder; an absolute one
                    // is used as is, since Path.Combine returns its second argument when that
                    // argument is rooted.
                    _ConfigFilePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting));
                    return;
                }
            }
            if (!string.IsNullOrEmpty(v))
            {
                // Example: a PathName of "\"C:\\Apps\\Svc.exe\"" loses its quotes, keeps the
                // folder C:\Apps and becomes C:\Apps\ServiceConfig.xml.
                _ConfigFilePath = Path.Combine(Path.GetDirectoryName(v.Replace("\"", "")), "ServiceConfig.xml");
            }
            else
            {
                // An empty path makes the default constructor raise error 1000.
                _ConfigFilePath = "";
            }

        }

        #endregion // Private Methods

        /// <summary>
        /// Appends without checking for an existing element of the same name; ConfigSetting reads
        /// only the first match, so a later duplicate is never seen. Errors such as a missing root
        /// or an invalid element name are shown in a message box and not rethrown.
        /// </summary>
        public void NewSetting(string ElementName, string ElementValue)
        {
            try
            {
                XmlElement RootNode = null;
                XmlElement newInstance = null;
                RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
                newInstance = _Config.CreateElement(ElementName);
                newInstance.SetAttribute("value", ElementValue);
                RootNode.AppendChild(newInstance);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Returns the value it wrote so that ConfigSetting can hand the default straight back as
        /// the result of the read.
        /// </summary>
        private string createElement(string elementName, string value)
        {
            XmlElement RootNode = null;
            XmlElement newInstance = null;
            RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            newInstance = _Config.CreateElement(elementName);
            newInstance.SetAttribute("value", value);
            RootNode.AppendChild(newInstance);
            return value;
        }
        /// <summary>
        /// GetElementsByTagName searches all descendants and the first in document order is
        /// removed; it is only called after SelectSingleNode has found a child with that name.
        /// </summary>
        private void deleteElement(string elementName)
        {
            XmlElement RootNode = null;
            RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            var elements = RootNode.GetElementsByTagName(elementName);
            XmlNode childNode = elements[0];
            RootNode.RemoveChild(childNode);
        }
        /// <summary>
        /// Reads an element's value attribute when ElementValue is null, otherwise writes it and
        /// returns "True", so a setter can store an empty string. A missing element gets a default
        /// from the switch only on a read; a
        /// write to a missing element, or a read of an unlisted name, raises error 1000.
        /// </summary>
        private string ConfigSetting(string ElementName, string ElementValue = null)
        {
            XmlElement RootNode = null;
            XmlElement elementNode = null;
            RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            // ElementName is used as an XPath relative to the root, so it must be a plain element
            // name; the first match wins.
            elementNode = (XmlElement)RootNode.SelectSingleNode(ElementName);
            if (elementNode == null)
            {
                if (ElementValue == null)
                {
                    RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
                    switch (ElementName)
                    {
                        case "EnterpriseMode":
                            {
                                return createElement(ElementName, "true");
                            }
                        case "UseDesktopImporter":
                            {
                                return createElement(ElementName, "true");
                            }
                        case "UseEightPointThreeTypeFilenames":
                            {
                                return createElement(ElementName, "false");
                            }
                        case "MaxImporterProceses":
                            {
                                return createElement(ElementName, "5");
                            }
                        case "ImporterTimeoutInMinutes":
                            {
                                // Migration: if the older ImporterRunMins element exists, its
                                // value moves to a new ImporterTimeoutInMinutes element and the
                                // old one is removed, so the next read finds the new name
                                // directly. Example: value="90" on ImporterRunMins becomes
                                // ImporterTimeoutInMinutes value="90", and "90" is returned.
                                elementNode = (XmlElement)RootNode.SelectSingleNode("ImporterRunMins");
                                if (elementNode == null)
                                {
                                    return createElement("ImporterTimeoutInMinutes", "120");
                                }
                                else
                                {
                                    string v = elementNode.GetAttribute("value");
                                    deleteElement("ImporterRunMins");
                                    return createElement("ImporterTimeoutInMinutes", v);
                                }
                            }
                        case "ImporterRecheckInMinutes":
                            {
                                // Same rename as above, from ImporterRecheck, with a default of
                                // "1" when neither element exists.
                                elementNode = (XmlElement)RootNode.SelectSingleNode("ImporterRecheck");
                                if (elementNode == null)
                                {
                                    return createElement("ImporterRecheckInMinutes", "1");
                                }
                                else
                                {
                                    string v = elementNode.GetAttribute("value");
                                    deleteElement("ImporterRecheck");
                                    return createElement("ImporterRecheckInMinutes", v);
                                }
                            }
                        case "ImporterCleanupIntervalInMinutes":
                            {
                                // Same rename, from ImporterCleanupInterval, with a default of "1"
                                // when neither element exists.
                                elementNode = (XmlElement)RootNode.SelectSingleNode("ImporterCleanupInterval");
                                if (elementNode == null)
                                {
                                    return createElement("ImporterCleanupIntervalInMinutes", "1");
                                }
                                else
                                {
                                    string v = elementNode.GetAttribute("value");
                                    deleteElement("ImporterCleanupInterval");
                                    return createElement("ImporterCleanupIntervalInMinutes", v);
                                }
                            }
                        case "ConnectUsingWinAuth":
                            {
                                return createElement(ElementName, "true");
                            }
                        case "TcpPort":
                            {
                                return createElement(ElementName, "8085");
                            }
                        case "EnableReportFileCleanup":
                            {
                                return createElement(ElementName, "false");
                            }
                        case "ReportFileCleanupIntervalInMinutes":
                            {
                                return createElement(ElementName, "60");
                            }
                        case "ScheduledImporterTimeoutInMinutes":
                            {
                                return createElement(ElementName, "120");
                            }
                    }
                }
                // Reached by a write to a missing element and by a read of a name the switch
                // doesn't list.
                Information.Err().Raise(1000, "ConfigSetting", "Element \"" + ElementName + "\" not found");
            }
            if (ElementValue == null)
            {
                // GetAttribute returns "" when the element has no value attribute, so numeric
                // getters would throw on such an element.
                return elementNode.GetAttribute("value");
            }
            else
            {
                // Only the in-memory document changes; Save persists it.
                elementNode.SetAttribute("value", ElementValue);
                return "True";
            }
        }

        // The following methods are used to operate on the Monitor Pro Service Configuration File.

        public List<string> ApplicationList
        {
            // Each child element's name is an application name, so names must be valid XML element
            // names. An absent "applications" element makes the loop throw.
            get
            {
                _applications = new List<string>();
                XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
                XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");
                foreach (XmlElement app in appNode.ChildNodes)
                {
                    _applications.Add(app.Name.ToString());
                }
                return _applications;
            }
        }
        public string AppData(string appName, string appInfo)
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");
            // appName is used as an XPath; an application that doesn't exist leaves app null and
            // the loop throws. A missing setting returns "".
            XmlElement app = (XmlElement)appNode.SelectSingleNode(appName);
            foreach (XmlElement appInfoNode in app)
            {
                if (appInfoNode.Name == appInfo)
                {
                    return appInfoNode.InnerText;
                }
            }
            return "";
        }
        public void SaveApp(MP5Application App)
        {
            // Any existing entry with the same name is removed first, so the saved entry replaces
            // it and moves to the end of "applications".
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");

            // Delete if exists
            RemoveApp(App.Name);

            // Add new value
            XmlElement newApp = null;
            XmlElement path = null;
            XmlElement Interval = null;
            XmlElement Timeout = null;
            XmlElement InbuiltApp = null;
            newApp = _Config.CreateElement(App.Name);
            // The EmailProcessor built-in app is stored with an InbuiltApp element instead of a
            // Path.
            if (App.InbuiltApp == MP5Application.eInbuiltApp.EmailProcessor)
            {
                InbuiltApp = _Config.CreateElement("InbuiltApp");
                InbuiltApp.InnerText = "EmailProcessor";
                newApp.AppendChild(InbuiltApp);
            }
            else
            {
                path = _Config.CreateElement("Path");
                path.InnerText = App.Path;
                newApp.AppendChild(path);
            }
            Interval = _Config.CreateElement("Interval");
            Interval.InnerText = App.Interval.ToString();
            newApp.AppendChild(Interval);
            // A timeout of zero or less writes no Timeout element at all.
            if (App.TimeOut > 0)
            {
                Timeout = _Config.CreateElement("Timeout");
                Timeout.InnerText = App.TimeOut.ToString();
                newApp.AppendChild(Timeout);
            }
            appNode.AppendChild(newApp);
        }
        /// <summary>
        /// Removes only the first child with that exact, case-sensitive name; returning right away
        /// also means the collection isn't walked after it changes. An unknown name leaves the
        /// document as it was.
        /// </summary>
        public void RemoveApp(string AppName)
        {
            XmlElement RootNode = null;
            XmlElement appNode = null;
            RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            appNode = (XmlElement)RootNode.SelectSingleNode("applications");
            foreach (XmlElement app in appNode.ChildNodes)
            {
                if (app.Name == AppName)
                {
                    appNode.RemoveChild(app);
                    return;
                }
            }
        }
        public List<string> GatewayDatabaseList
        {
            get
            {
                // Each child element's name under GatewayDatabases is listed; the element must
                // exist or the loop throws.
                _gatewaydatabases = new List<string>();
                XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
                XmlElement GatewayDBNode = (XmlElement)RootNode.SelectSingleNode("GatewayDatabases");
                foreach (XmlElement GatewayDB in GatewayDBNode.ChildNodes)
                {
                    _gatewaydatabases.Add(GatewayDB.Name.ToString());
                }
                return _gatewaydatabases;
            }
        }
        public void RemoveGatewayDatabase(string GatewayName)
        {
            string newGatewayName = "";
            newGatewayName = SimplifyGatewayDBName(GatewayName);

            // Check to see if Gateway Name Exists
            XmlElement RootNode = null;
            XmlElement gatewayNode = null;
            RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            gatewayNode = (XmlElement)RootNode.SelectSingleNode("GatewayDatabases");
            foreach (XmlElement gateway in gatewayNode.ChildNodes)
            {
                // Matches either the name as given or its shortened form, so "Sales_Gateway"
                // removes the first of an element named Sales_Gateway or one named Sales.
                if (gateway.Name == GatewayName || gateway.Name == newGatewayName)
                {
                    gatewayNode.RemoveChild(gateway);
                    return;
                }
            }
        }
        public void CleanApplications()
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");
            // XmlElement.RemoveAll drops attributes as well as children; the "applications"
            // element itself stays.
            appNode.RemoveAll();
        }
        public void CleanGatewayDatabase()
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement gateWayNode = (XmlElement)RootNode.SelectSingleNode("GatewayDatabases");
            // Clears children and attributes of GatewayDatabases but keeps the element.
            gateWayNode.RemoveAll();
        }
        public string GatewayDBSettings(string GatewayName, string Setting)
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement gatewayNode = (XmlElement)RootNode.SelectSingleNode("GatewayDatabases");
            // The gateway must exist or the loop throws on null; a missing setting returns "".
            XmlElement gateway = (XmlElement)gatewayNode.SelectSingleNode(GatewayName);
            foreach (XmlElement gatewaySetting in gateway)
            {
                if (gatewaySetting.Name == Setting)
                {
                    return gatewaySetting.InnerText;
                }
            }
            return "";
        }
        private string SimplifyGatewayDBName(string Database)
        {
            string DBName = "";
            DBName = Database;
            // Removes one trailing suffix, checked case-sensitively: "Sales_Gateway" and
            // "Sales_WebGateway" both give "Sales". Names shorter than the suffix are left
            // unchanged.
            if (DBName.Length - 8 >= 0 && DBName.Substring(DBName.Length - 8, 8) == "_Gateway")
            {
                DBName = DBName.Substring(0, DBName.Length - 8);
            }
            else if (DBName.Length - 11 >= 0 && DBName.Substring(DBName.Length - 11, 11) == "_WebGateway")
            {
                DBName = DBName.Substring(0, DBName.Length - 11);
            }
            return DBName;
        }
        public void SaveGatewayDB(string Server, string Database, bool WinAuth, string UserName, string Password)
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement gatewayNode = (XmlElement)RootNode.SelectSingleNode("GatewayDatabases");

            // DBName may only be short - simplify the DBName in case it is the supplied argument
            string newDBName = "";
            // The element is named by the shortened name, so entries for "Sales", "Sales_Gateway"
            // and "Sales_WebGateway" all share the element Sales and replace each other.
            newDBName = SimplifyGatewayDBName(Database);

            // Delete if exists
            RemoveGatewayDatabase(newDBName);

            // Add new value
            XmlElement newGateway = null;
            XmlElement servername = null;
            XmlElement databasename = null;
            XmlElement username = null;
            XmlElement password = null;
            XmlElement winauth = null;

            newGateway = _Config.CreateElement(newDBName);
            servername = _Config.CreateElement("ServerName");
            servername.InnerText = Server;
            databasename = _Config.CreateElement("DatabaseName");
            // DatabaseName keeps the full name as passed, for example "Sales_Gateway", while the
            // element itself is named Sales.
            databasename.InnerText = Database;
            winauth = _Config.CreateElement("WinAuth");
            if (WinAuth)
            {
                winauth.InnerText = "true";
            }
            else
            {
                winauth.InnerText = "false";
            }
            username = _Config.CreateElement("UserName");
            username.InnerText = UserName;
            password = _Config.CreateElement("Password");
            password.InnerText = Password;
            // Children are always written in the order ServerName, DatabaseName, WinAuth,
            // UserName, Password.
            newGateway.AppendChild(servername);
            newGateway.AppendChild(databasename);
            newGateway.AppendChild(winauth);
            newGateway.AppendChild(username);
            newGateway.AppendChild(password);
            gatewayNode.AppendChild(newGateway);
        }
        /// <summary>
        /// Nothing is removed first, so adding a name that already exists leaves two entries, and
        /// lookups by name find the earlier one.
        /// </summary>
        public void AddExternalApplication(string nameApplication, string path, string interval, string timeout)
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");

            XmlElement newApp = null;
            XmlElement pathFile = null;
            XmlElement intervalFile = null;
            XmlElement timeoutFile = null;
            XmlElement gatewayApp = null;
            XmlElement gatewayOnly = null;
            newApp = _Config.CreateElement(nameApplication);
            pathFile = _Config.CreateElement("Path");
            pathFile.InnerText = path;
            intervalFile = _Config.CreateElement("Interval");
            intervalFile.InnerText = interval;
            timeoutFile = _Config.CreateElement("Timeout");
            timeoutFile.InnerText = timeout;

            // The match is case-insensitive and by substring, so a name such as
            // "MP5AutoValidator_2" is also flagged as a gateway app.
            if (nameApplication.ToLower().Trim().Contains("mp5autovalidator"))
            {
                gatewayApp = _Config.CreateElement("GatewayApp");
                gatewayApp.InnerText = "True";
                gatewayOnly = _Config.CreateElement("GatewayOnly");
                gatewayOnly.InnerText = "False";
            }
            else
            {
                gatewayApp = _Config.CreateElement("GatewayApp");
                gatewayApp.InnerText = "False";
                gatewayOnly = _Config.CreateElement("GatewayOnly");
                gatewayOnly.InnerText = "False";
            }

            newApp.AppendChild(pathFile);
            newApp.AppendChild(intervalFile);
            newApp.AppendChild(timeoutFile);
            newApp.AppendChild(gatewayApp);
            newApp.AppendChild(gatewayOnly);
            appNode.AppendChild(newApp);
        }
        /// <summary>
        /// Writes an empty Path plus GatewayApp and GatewayOnly, rather than the InbuiltApp element
        /// SaveApp writes, and doesn't remove an existing entry of the same name.
        /// </summary>
        public void AddInbuiltApplication(string nameApplication, string interval, string timeout, MP5Application.eInbuiltApp inBuiltAppName)
        {
            XmlElement RootNode = (XmlElement)_Config.SelectSingleNode("configuration");
            XmlElement appNode = (XmlElement)RootNode.SelectSingleNode("applications");

            XmlElement gatewayApp = null, gatewayOnly = null;
            XmlElement newApp = _Config.CreateElement(nameApplication);
            XmlElement path = _Config.CreateElement("Path");
            path.InnerText = string.Empty;
            XmlElement intervalFile = _Config.CreateElement("Interval");
            intervalFile.InnerText = interval;
            XmlElement timeoutFile = _Config.CreateElement("Timeout");
            timeoutFile.InnerText = timeout;
            // Only the EmailProcessor built-in app is marked both GatewayApp and GatewayOnly.
            if (inBuiltAppName == MP5Application.eInbuiltApp.EmailProcessor)
            {
                gatewayApp = _Config.CreateElement("GatewayApp");
                gatewayApp.InnerText = "True";
                gatewayOnly = _Config.CreateElement("GatewayOnly");
                gatewayOnly.InnerText = "True";
            }
            else
            {
                gatewayApp = _Config.CreateElement("GatewayApp");
                gatewayApp.InnerText = "False";
                gatewayOnly = _Config.CreateElement("GatewayOnly");
                gatewayOnly.InnerText = "False";
            }
            newApp.AppendChild(path);
            newApp.AppendChild(intervalFile);
            newApp.AppendChild(timeoutFile);
            newApp.AppendChild(gatewayApp);
            newApp.AppendChild(gatewayOnly);
            appNode.AppendChild(newApp);
        }
    }
}
