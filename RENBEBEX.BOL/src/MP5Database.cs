using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL
{
    /// <summary>
    ///     A business layer class to represent an MP5 database
    /// </summary>
    [System.Serializable]
    public class MP5Database
    {
        #region Private Fields

        /// <summary>
        /// Read and written only under _importerListLock. Outside code sees it only through the
        /// ImporterList copy.
        /// </summary>
        private List<ImporterDetails> _ImporterList = new List<ImporterDetails>();
        private readonly object _importerListLock = new object();

        #endregion Private Fields

        /// <summary>
        /// Returns a copy taken under the lock, so callers can enumerate it while other threads add
        /// or remove importers. The copy does not reflect later changes.
        /// </summary>
        public IReadOnlyList<ImporterDetails> ImporterList
        {
            get
            {
                List<ImporterDetails> _list;
                lock (_importerListLock)
                {
                    _list = _ImporterList.ToList();
                }

                return _list;
            }
        }

        /// <summary>
        ///     This property stores a list of <see cref="MP5Application">application</see>'s for the database
        /// </summary>
        public List<MP5Application> ApplicationList { get; set; } = new List<MP5Application>();

        /// <summary>
        /// Duplicates are not checked, so the same importer can appear more than once.
        /// </summary>
        public void AddImporter(ImporterDetails importerDetails)
        {
            lock (_importerListLock)
            {
                _ImporterList.Add(importerDetails);
            }
        }
        /// <summary>
        /// Removes only the first entry that is equal by ImportID, name and folder, which need not
        /// be the same instance. Nothing happens if none matches.
        /// </summary>
        public void RemoveImporter(ImporterDetails importerDetails)
        {
            lock (_importerListLock)
            {
                _ImporterList.Remove(importerDetails);
            }
        }
        #region Properties

        /// <summary>
        ///     This property represents the database name
        /// </summary>
        public string DatabaseName { get; set; }

        /// <summary>
        ///     This property represents the server name
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        ///     This property represents the authentication type
        /// </summary>
        public bool WinAuth { get; set; }

        /// <summary>
        ///     This property is used when an issue happens with the database connection to display a custom error in the dataMINER
        ///     service connection form
        /// </summary>
        public bool LoginIssues { get; set; }

        /// <summary>
        ///     This property represents the password that has been entered in the connection form
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        ///     This property represents the username that has been entered in the connection form
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        ///     This property represents whether the database is the Gateway database
        /// </summary>
        public bool IsGatewayDatabase { get; set; }

        /// <summary>
        ///     This property represents the database connection string
        /// </summary>
        public string DatabaseCS { get; set; }

        public string meiFile { get; set; }

        #endregion Properties

        #region Public Types

        /// <summary>
        ///     A business class to represent an MP5Importer
        /// </summary>
        [System.Serializable]
        public class ImporterDetails : System.IEquatable<ImporterDetails>
        {
            public int ImportID;
            public string ImporterName;
            public string ImportFolder;

            /// <summary>
            /// Value equality over all three fields, which List.Remove relies on in RemoveImporter.
            /// Names and folders compare ordinally and case-sensitively.
            /// </summary>
            public bool Equals(ImporterDetails other)
            {
                if (other == null)
                {
                    return false;
                }

                if (ReferenceEquals(this, other))
                {
                    return true;
                }

                return ImportID == other.ImportID
                    && string.Equals(ImporterName, other.ImporterName)
                    && string.Equals(ImportFolder, other.ImportFolder);
            }

            public override bool Equals(object obj)
            {
                if (ReferenceEquals(null, obj))
                {
                    return false;
                }

                if (ReferenceEquals(this, obj))
                {
                    return true;
                }

                // Requires an exact type match, so a derived instance never equals a base
                // instance.
                if (obj.GetType() != GetType())
                {
                    return false;
                }

                return Equals((ImporterDetails) obj);
            }

            /// <summary>
            /// Uses the same three fields as Equals, so equal importers hash alike. The fields are
            /// public, and changing one after the object is used as a hash key makes it unfindable.
            /// </summary>
            public override int GetHashCode()
            {
                // The multiply may overflow and wrap. For example, ImportID 1 with both strings
                // null gives 397, then 157609.
                unchecked
                {
                    var _Result = ImportID;
                    _Result = (_Result * 397) ^ (ImporterName != null ? ImporterName.GetHashCode() : 0);
                    _Result = (_Result * 397) ^ (ImportFolder != null ? ImportFolder.GetHashCode() : 0);
                    return _Result;
                }
            }
        }

        #endregion Public Types
    }
}
