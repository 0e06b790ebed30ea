/*
 * Builds a list of dbInfo connection entries from one of three sources: a single .mei text file,
 * an .mcl file naming several .mei files, or a gateway database whose first result table lists
 * further databases. The constructor picks the source by file extension and otherwise treats the
 * argument as a gateway database name on Server. File sources go through loadFile, which reads
 * key=value lines with GetParam and Readmei; the gateway source goes through AddGateway into
 * CheckGatewayDatabase. Every entry's connection string comes from SQLConnectionString, and the
 * constructor's credentials are shared by all file-based entries.
 */
namespace RENBEBEX.MPService.Common
{
    using MPServiceCommon;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Data;
    using Microsoft.VisualBasic;
    
    [Serializable()]
    public class ConnectionFile
    {
        private string _mclFile;
        private string _meiFile;
        private string _DatabaseName;
        private string _ServerName;
        /// <summary>
        /// Holds the built entries; dbInfo is a struct, so reading an element through the indexer
        /// returns a copy, and editing that copy leaves the list unchanged.
        /// </summary>
        private List<dbInfo> myConnections;
        /// <summary>
        /// Scratch values that Readmei fills and loadFile reads straight afterwards for the current
        /// .mei file.
        /// </summary>
        private meiParams meiData;
        private bool _WinAuth;
        private string _Password;
        private string _UserName;
        private bool _IsGatewayDatabase;
       
        /// <summary>
        /// Reports 0 instead of throwing when the list is null, which the Connections setter
        /// allows.
        /// </summary>
        public int Count
        {
            get
            {
                if ((myConnections != null))
                {
                    return myConnections.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        public List<dbInfo> Connections
        {
            get { return myConnections; }
            set { myConnections = value; }
        }

        public ConnectionFile(string FileOrDatabase, string Server, bool WinAuth, string UserName, string Password)
        {
            myConnections = new List<dbInfo>();
            _WinAuth = WinAuth;
            _Password = Password;
            _UserName = UserName;

            // ToLower makes the extension match ignore case, so "Site.MEI" and "site.mei" both
            // take this branch; any other extension, or none, is treated as a database name.
            if (Path.GetExtension(FileOrDatabase).ToLower() == ".mei")
            {
                _meiFile = FileOrDatabase;
                _IsGatewayDatabase = false;

            }
            else if (Path.GetExtension(FileOrDatabase).ToLower() == ".mcl")
            {
                _mclFile = FileOrDatabase;
                _IsGatewayDatabase = false;
            }
            else
            {
                AddGateway(Server, FileOrDatabase, WinAuth, UserName, Password);
            }

            // For both file branches the gateway flag stays false; loadFile is skipped only when
            // the chosen path is null or empty.
            if (!_IsGatewayDatabase)
            {
                if (!string.IsNullOrEmpty(_mclFile) || !string.IsNullOrEmpty(_meiFile))
                {
                    loadFile();
                }
            }
        }
        /// <summary>
        /// Replaces the stored server, database and credentials, then queries that gateway; a
        /// second call on the same instance adds entries to the existing list rather than replacing
        /// it.
        /// </summary>
        public void AddGateway(string server, string database, bool WinAuth, string UserName, string Password)
        {
            _ServerName = server;
            _DatabaseName = database;
            _WinAuth = WinAuth;
            _UserName = UserName;
            _Password = Password;
            _IsGatewayDatabase = true;

            this.CheckGatewayDatabase();
        }

        /// <summary>
        /// Creates the gateway's own entry, asks the gateway for its database list, appends one
        /// entry per returned row, and then puts the gateway entry first. The gateway entry is
        /// added even when the query fails, with LoginIssues set to true.
        /// </summary>
        private void CheckGatewayDatabase()
        {
            if ((myConnections == null))
            {
                myConnections = new List<dbInfo>();
            }

            dbInfo myConnection = new dbInfo();

            myConnection.DatabaseName = _DatabaseName;
            myConnection.ServerName = _ServerName;
            myConnection.UserName = _UserName;
            myConnection.Password = _Password;
            myConnection.WinAuth = _WinAuth;
            myConnection.IsGatewayDatabase = true;
            myConnection.ConnectionString = SQLConnectionString(myConnection.DatabaseName, myConnection.ServerName, myConnection.WinAuth, myConnection.UserName, myConnection.Password);
                       
            try
            {
                var gatewayDatabaseRepository = new GatewayDatabaseRepository();
                // Only the first table of the returned DataSet is read; each row must supply
                // DatabaseName, ServerName and IsWinAuth, while username and Password may be
                // DBNull.
                using (DataTable dtLoad = gatewayDatabaseRepository.GetListOfDatabasesInGateway(myConnection.ConnectionString).Tables[0])
                {
                    // One struct is reused for every row; List.Add stores a copy, so each appended
                    // entry keeps the values it had when it was added.
                    var listConnection = new dbInfo();
                    DataRow drLoad = null;
                    foreach (DataRow currentDrLoad in dtLoad.Rows)
                    {
                        drLoad = currentDrLoad;
                        listConnection.DatabaseName = Convert.ToString(drLoad["DatabaseName"]);
                        listConnection.ServerName = Convert.ToString(drLoad["ServerName"]);
                        // Convert.ToBoolean throws on DBNull or non-boolean text, which jumps to
                        // the catch and stops reading further rows; rows already appended stay in
                        // the list.
                        listConnection.WinAuth = Convert.ToBoolean(drLoad["IsWinAuth"]);
                        if (! Information.IsDBNull(drLoad["username"]))    listConnection.UserName = (string)drLoad["UserName"];
                        if (! Information.IsDBNull(drLoad["Password"])) listConnection.Password = Convert.ToString(drLoad["Password"]);
                        listConnection.IsGatewayDatabase = false;
                        listConnection.LoginIssues = false;
                        listConnection.ConnectionString = SQLConnectionString(listConnection.DatabaseName, listConnection.ServerName, listConnection.WinAuth, listConnection.UserName, listConnection.Password);
                       
                        myConnections.Add(listConnection);
                    }

                    // Reached only after every row has converted.
                    myConnection.LoginIssues = false;
                }
            }
            catch
            {
                // Any exception from the connection, the query or a row conversion is absorbed
                // here and recorded only through this flag.
                myConnection.LoginIssues = true;
            }

            // The entry is inserted at index 0 after the rows, so a gateway that returns databases
            // A and B yields the order gateway, A, B.
            myConnections.Insert(0, myConnection);
        }

        /// <summary>
        /// Rebuilds the list from file: a .mei source makes one attempt, and an .mcl source makes
        /// as many attempts as its CONNECTIONS value, reading the path stored under CONNECTION1,
        /// CONNECTION2 and so on.
        /// </summary>
        private void loadFile()
        {
            int ConnectionCount = 0;
            if (!string.IsNullOrEmpty(_meiFile))
            {
                ConnectionCount = 1;

            }
            else
            {
                // When CONNECTIONS is absent, GetParam returns an empty string and Convert.ToInt32
                // throws a FormatException on it; a value of 0 or less makes the loop run no
                // times.
                ConnectionCount = Convert.ToInt32(GetParam(_mclFile, "CONNECTIONS"));
               
            }

            myConnections = new List<dbInfo>();
            for (int i = 1; i <= ConnectionCount; i++)
            {
                if (!string.IsNullOrEmpty(_mclFile))
                {
                    // Overwrites _meiFile on every pass, so after the loop the field holds the
                    // last path read from the .mcl file.
                    _meiFile = GetParam(_mclFile, "CONNECTION" + Convert.ToString(i));
                }
                // Empty paths and paths to missing files are skipped without error, so
                // CONNECTIONS=3 with one missing file leaves two entries.
                if (!string.IsNullOrEmpty(_meiFile) && File.Exists(_meiFile))
                {
                    Readmei(_meiFile);
                    dbInfo myConnection = new dbInfo();                    
                    myConnection.DatabaseName = meiData.gsDatabase;
                    myConnection.ServerName = meiData.gsServer;
                    myConnection.meifile = _meiFile;
                    // Server and database come from the .mei file, but the authentication values
                    // come from the constructor arguments.
                    myConnection.WinAuth = _WinAuth;
                    myConnection.UserName = _UserName;
                    myConnection.Password = _Password;
                    myConnection.IsGatewayDatabase = false;
                    myConnection.LoginIssues = false;
                    myConnection.ConnectionString = SQLConnectionString(myConnection.DatabaseName, myConnection.ServerName, myConnection.WinAuth, myConnection.UserName, myConnection.Password);
                    myConnections.Add(myConnection);
                }
            }
        }

        /// <summary>
        /// Builds the string by plain concatenation. WinAuth true with server S1 and database D1
        /// gives "Data Source=S1;Initial Catalog=D1;Trusted_Connection=True;" and ignores the name
        /// and password; otherwise User Id and Password are appended, and a null value becomes
        /// empty text.
        /// </summary>
        private string SQLConnectionString(string sDatabase, string sServer, bool WinAuth, string UserName, string Password)
        {
            if (WinAuth)
            {
                return "Data Source=" + sServer + ";" + "Initial Catalog=" + sDatabase + ";" + "Trusted_Connection=True;";
            }
            return "Data Source=" + sServer + ";" + "Initial Catalog=" + sDatabase + ";" + "Trusted_Connection=False;" + "User Id=" + UserName + ";" + "Password=" + Password + ";";
        }

        /// <summary>
        /// Fills meiData with the DATABASE and SERVER values, opening the file once for each key.
        /// </summary>
        public void Readmei(string meiPath)
        {
            meiData.gsDatabase = GetParam(meiPath, "DATABASE");
            meiData.gsServer = GetParam(meiPath, "SERVER");
        }

        /// <summary>
        /// Returns the trimmed text after the first '=' on the first line that contains Parameter
        /// anywhere, using a case-sensitive match. For "SERVER = S1" it returns "S1"; a matching
        /// line without '=' returns the whole line trimmed, because IndexOf gives -1 and the start
        /// becomes 0. No match returns "", and a missing file throws from File.OpenText.
        /// </summary>
        public string GetParam(string FileName, string Parameter)
        {
            using (var aFile = System.IO.File.OpenText(FileName))
            {
                while (!aFile.EndOfStream)
                {
                    var Line = aFile.ReadLine();
                    if ((Line.IndexOf(Parameter) + 1 > 0))
                    {
                        int StartPoint = Line.IndexOf("=") + 1;
                        return (Line.Substring(StartPoint)).Trim();
                    }
                }
            }

            return "";
        }

        [Serializable()]
        public struct dbInfo
        {
            public bool IsGatewayDatabase;
            public string DatabaseName;
            public string ServerName;
            public string meifile;
            public string ConnectionString;
            public bool WinAuth;
            public string UserName;
            public string Password;
            public bool LoginIssues;
        }

        [Serializable()]
        public struct meiParams
        {
            public string gsDatabase;
            public string gsServer;
        }
    }

}
