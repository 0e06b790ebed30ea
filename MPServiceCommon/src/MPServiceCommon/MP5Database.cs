/*
 * Describes one database the service works with: server, name, connection string, source .mei
 * file, credentials, and flags for gateway role and login problems, together with its importers
 * and applications. ImporterDetails gives value equality over ID, name and folder, so two
 * separately built importer records with the same three values count as equal in Contains,
 * Distinct and hash-based collections.
 */
namespace MPServiceCommon
{
    using System;
    using System.Collections.Generic;

    [Serializable()]
    public class MP5Database
    {
        private string _DatabaseName;
        private string _DatabaseCS;
        private string _meiFile;
        private bool _IsGatewayDatabase;
        private string _ServerName;
        private bool _WinAuth;
        private string _UserName;
        private string _Password;
        private bool _LoginIssues;
        /// <summary>
        /// Both lists start empty, so a new instance never returns null here; ApplicationList can
        /// still be replaced through its setter, including with null.
        /// </summary>
        private List<ImporterDetails> _ImporterList = new List<ImporterDetails>();
        private List<MP5Application> _ApplicationList = new List<MP5Application>();

        /// <summary>
        /// Has no setter, so the list is filled through AddImporter or by adding to the returned
        /// list directly.
        /// </summary>
        public List<ImporterDetails> ImporterList
        {
            get { return _ImporterList; }
        }

        /// <summary>
        /// Appends with no duplicate check, so the same importer can be listed twice.
        /// </summary>
        public void AddImporter(ImporterDetails ImporterDetails)
        {
            this._ImporterList.Add(ImporterDetails);
        }

        public string DatabaseName
        {
            get { return _DatabaseName; }
            set { _DatabaseName = value; }
        }

        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }

        public bool WinAuth
        {
            get { return _WinAuth; }
            set { _WinAuth = value; }
        }

        public bool LoginIssues
        {
            get { return _LoginIssues; }
            set { _LoginIssues = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        public bool IsGatewayDatabase
        {
            get { return _IsGatewayDatabase; }
            set { _IsGatewayDatabase = value; }
        }

        public string DatabaseCS
        {
            get { return _DatabaseCS; }
            set { _DatabaseCS = value; }
        }

        public string meiFile
        {
            get { return _meiFile; }
            set { _meiFile = value; }
        }

        public List<MP5Application> ApplicationList
        {
            get { return _ApplicationList; }
            set { _ApplicationList = value; }
        }

        [Serializable()]
        public class ImporterDetails : IEquatable<ImporterDetails>
        {
            // Implements IEquatable interface
            public bool Equals(ImporterDetails other)
            {
                // If parameter is null, return false.
                if (other == null)
                {
                    return false;
                }
                // Optimization for a common success case.
                if (ReferenceEquals(this, other))
                {
                    return true;
                }

                // Check whether the ID fields are equal.
                return ImportID == other.ImportID
                       && string.Equals(ImporterName, other.ImporterName)
                       && string.Equals(ImportFolder, other.ImportFolder);
            }

            // If Equals() returns true for a pair of objects
            // then GetHashCode() must return the same value for these objects.
            public override bool Equals(object obj)
            {
                // If parameter is null, return false.
                if (ReferenceEquals(obj, null))
                {
                    return false;
                }

                // Optimization for a common success case.
                if (ReferenceEquals(this, obj))
                {
                    return true;
                }

                // If run-time types are not exactly the same, return false.
                if (obj.GetType() != GetType())
                {
                    // Because the runtime type must match exactly, an instance of a derived class
                    // never equals a base instance through this overload.
                    return false;
                }

                // Return true if the fields match.
                return Equals((ImporterDetails) obj);
            }

            /// <summary>
            /// Combines the three fields by multiplying by 397 and applying XOR, and unchecked lets
            /// the multiplication wrap instead of throwing. With ImportID 2 and both strings null
            /// the result is 2*397*397 = 315218.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    return ((ImportID*397) ^ (ImporterName != null ? ImporterName.GetHashCode() : 0))*397 ^
                           (ImportFolder != null ? ImportFolder.GetHashCode() : 0);
                }
            }
            /// <summary>
            /// These fields are public and mutable, so changing one after the object is stored in a
            /// HashSet or used as a dictionary key changes its hash, and the collection no longer
            /// finds it. Strings are compared ordinally, so "Invoices" and "invoices" are different
            /// importers.
            /// </summary>
            public int ImportID;
            public string ImporterName;
            public string ImportFolder;
        }
    }

}
