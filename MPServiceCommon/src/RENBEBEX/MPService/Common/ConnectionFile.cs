/*
 * Builds a list of SQL Server connection entries, each with a ready connection string, from one of
 * three sources picked by the constructor's first argument: a single .mei file, a .mcl file that
 * lists several .mei files, or any other value, which is taken as a gateway database name on the
 * given server. File inputs go through LoadFile, which reads key=value lines with GetParam and
 * Readmei. Gateway inputs go through AddGateway, which asks the gateway for its data databases.
 * Every entry gets its string from SQLConnectionString, and a gateway entry is always placed first
 * in Connections.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RENBEBEX.BOL.EF_Repositories;

namespace RENBEBEX.MPService.Common
{
    [Serializable]
    public class ConnectionFile
    {
        /// <summary>
        /// Shared by all instances and used for debug and error logging of gateway lookups.
        /// </summary>
        public static Logger Logger = new Logger();

        private string _mclFile;
        private string _meiFile;
        private string _DatabaseName;
        private string _ServerName;
        /// <summary>
        /// Holds the DATABASE and SERVER values from the last Readmei call; LoadFile copies them
        /// into a new entry straight after each read.
        /// </summary>
        private meiParams meiData;

        private bool _WinAuth;
        private string _Password;
        private string _UserName;
        private bool _IsGatewayDatabase;

        /// <summary>
        /// Returns 0 instead of throwing when Connections has been set to null through the public
        /// setter.
        /// </summary>
        public int Count
        {
            get
            {
                if (Connections != null)
                    return Connections.Count;
                else return 0;
            }
        }
        

        public List<dbInfo> Connections { get; set; } 

        public ConnectionFile(string FileOrDatabase, string Server, bool WinAuth, string UserName, string Password)
        {
            Connections = new List<dbInfo>();

            _WinAuth = WinAuth;
            _Password = Password;
            _UserName = UserName;

            // The extension check ignores case, so "a.mei" and "A.MEI" both take the single-file
            // path.
            if (Path.GetExtension(FileOrDatabase).ToUpperInvariant() == ".MEI")
            {
                _meiFile = FileOrDatabase;
                _IsGatewayDatabase = false;
            }
            else if (Path.GetExtension(FileOrDatabase).ToUpperInvariant() == ".MCL")
            {
                _mclFile = FileOrDatabase;
                _IsGatewayDatabase = false;
            }
            else
            {
                // Any other extension, including none, is treated as a database name, and
                // AddGateway fills Connections at once.
                AddGateway(Server, FileOrDatabase, WinAuth, UserName, Password);
            }

            if (_IsGatewayDatabase == false)
            {
                if (string.IsNullOrEmpty(_mclFile) == false || string.IsNullOrEmpty(_meiFile) == false)
                {
                    LoadFile();
                }
            }
        }

        /// <summary>
        /// Overwrites the stored server and credentials and appends to Connections without clearing
        /// it, so a second call puts another gateway entry at index 0, ahead of the earlier
        /// entries.
        /// </summary>
        public void AddGateway(string server, string database, bool winAuth, string userName, string password)
        {
            _ServerName = server;
            _DatabaseName = database;
            _WinAuth = winAuth;
            _UserName = userName;
            _Password = password;
            _IsGatewayDatabase = true;

            GetDataDbsForCurrentGatewayDatabase();
        }

        private void GetDataDbsForCurrentGatewayDatabase()
        {
            if (Connections == null)
            {
                Connections = new List<dbInfo>();
            }

            //first add gateway itself
            dbInfo gwDB = new dbInfo();
            gwDB.DatabaseName = _DatabaseName;
            gwDB.ServerName = _ServerName;
            gwDB.UserName = _UserName;
            gwDB.Password = _Password;
            gwDB.WinAuth = _WinAuth;
            gwDB.IsGatewayDatabase = true;
            gwDB.ConnectionString = SQLConnectionString(gwDB.DatabaseName, gwDB.ServerName, gwDB.WinAuth, gwDB.UserName, gwDB.Password);

            Logger.Write("Finding data dbs for gateway " + _ServerName + ":" + _DatabaseName, NLog.LogLevel.Debug);

            try
            {
                using (RENBEBEX.DAL.Gateway.GatewayContext gwContext = new DAL.Gateway.GatewayContext(gwDB.ConnectionString))
                {
                    using (GatewayDatabaseRepository gdRepo = new GatewayDatabaseRepository(gwContext))
                    {
                        var dbList = gdRepo.GetListOfDatabasesInGateway();
                        Logger.Write("Number of data databases in gateway is " + dbList.ToList().Count.ToString(), NLog.LogLevel.Debug);
                        
                        // dbInfo is a struct, so each Add stores a copy, and reusing this one
                        // variable does not make list entries share state.
                        dbInfo DB = new dbInfo();
                        foreach (var usp_result in dbList)
                        {
                            DB.DatabaseName = usp_result.DatabaseName;
                            DB.ServerName = usp_result.ServerName;
                            DB.WinAuth = usp_result.IsWinAuth;
                            if (usp_result.Username != null) { DB.UserName = usp_result.Username; }
                            if (usp_result.Password != null) { DB.Password = usp_result.Password; }
                            DB.IsGatewayDatabase = false;
                            DB.LoginIssues = false;
                            DB.ConnectionString = SQLConnectionString(DB.DatabaseName, DB.ServerName, DB.WinAuth, DB.UserName, DB.Password);
                            Connections.Add(DB);
                        }
                        // LoginIssues on the gateway entry records whether the lookup succeeded.
                        gwDB.LoginIssues = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Exception occurred while getting data db information:" + ex, NLog.LogLevel.Error);
                // If the exception comes partway through the loop, any data entries already added
                // stay in the list.
                gwDB.LoginIssues = true;
            }
            
            // The insert happens after the try block, so the gateway sits at index 0 even when the
            // query failed.
            Connections.Insert(0, gwDB);
        }

        private void LoadFile()
        {
            int Cnt = 0;
            if (string.IsNullOrEmpty(_meiFile) == false)
            {
                Cnt = 1;
            }
            else //is a MCL files/s
            {
                // For example, "CONNECTIONS=2" gives 2. A missing key returns "", and
                // Convert.ToInt32 then throws FormatException.
                Cnt = System.Convert.ToInt32(GetParam(_mclFile, "CONNECTIONS"), CultureInfo.InvariantCulture);
            }

            Connections = new List<dbInfo>();

            // For an .mcl file with Cnt 2, this reads keys CONNECTION1 and CONNECTION2. For a
            // single .mei file, the loop runs once on _meiFile as given.
            for (int i = 1; i <= Cnt; i++)
            {
                //If MCL type, then add all mei connections to Connections collection
                if (string.IsNullOrEmpty(_mclFile) == false)
                {
                    _meiFile = GetParam(_mclFile, "CONNECTION" + Convert.ToString(i, CultureInfo.InvariantCulture));
                }
                if (string.IsNullOrEmpty(_meiFile) == false)
                {
                    // Listed files that don't exist are skipped without logging, so Count can end
                    // up lower than Cnt.
                    if (File.Exists(_meiFile))
                    {
                        Readmei(_meiFile);
                        dbInfo db = new dbInfo();
                        db.DatabaseName = meiData.gsDatabase;
                        db.ServerName = meiData.gsServer;
                        db.meifile = _meiFile;
                        // Credentials come from the constructor and not from the .mei file, which
                        // only supplies the database and server.
                        db.WinAuth = _WinAuth;
                        db.UserName = _UserName;
                        db.Password = _Password;
                        db.IsGatewayDatabase = false;
                        db.LoginIssues = false;
                        db.ConnectionString = SQLConnectionString(db.DatabaseName, db.ServerName, db.WinAuth, db.UserName, db.Password);
                        Connections.Add(db);
                    }
                }
            }
        }

        /// <summary>
        /// For example, server S1 and database D1 with WinAuth give "Data Source=S1;Initial
        /// Catalog=D1;Trusted_Connection=True;". Without WinAuth, User Id and Password are appended
        /// instead.
        /// </summary>
        private string SQLConnectionString(string sDatabase, string sServer, bool WinAuth, string UserName, string Password)
        {
            if (WinAuth == true)
            {
                return string.Format(CultureInfo.InvariantCulture, "Data Source={0};Initial Catalog={1};Trusted_Connection=True;", sServer, sDatabase);
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture,
                                     "Data Source={0};Initial Catalog={1};Trusted_Connection=False;User Id={2};Password={3};", sServer,
                                     sDatabase, UserName, Password);
            }
        }

        /// <summary>
        /// Opens and scans the file once per key through GetParam. A key that isn't found leaves ""
        /// in meiData.
        /// </summary>
        public void Readmei(string meiPath)
        {
            meiData.gsDatabase = GetParam(meiPath, "DATABASE");
            meiData.gsServer = GetParam(meiPath, "SERVER");
        }

        /// <summary>
        /// Returns the trimmed text after the first '=' on the first line that contains Parameter
        /// anywhere in it. A matching line with no '=' is returned whole, because IndexOf gives -1
        /// and the +1 makes the start 0. No match gives "".
        /// </summary>
        public string GetParam(string FileName, string Parameter)
        {
            using (StreamReader sr = File.OpenText(FileName))
            {
                while (!sr.EndOfStream)
                {
                    string st = sr.ReadLine();
                    if (st.IndexOf(Parameter) + 1 > 0)
                    {
                        int i = st.IndexOf("=") + 1;
                        return st.Substring(i).Trim();
                    }
                }
            }
            return "";
        }

        [Serializable]
        public struct meiParams
        {
            public string gsDatabase;
            public string gsServer;
        }

        /// <summary>
        /// One connection entry. LoginIssues is set true only on a gateway entry whose database
        /// lookup threw.
        /// </summary>
        [Serializable]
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
    }
}
