// Stand-in for SAP Crystal Reports' CrystalDecisions.ReportAppServer.* (not served; the real runtime is
// Windows-only). Only the types and members that RENBEBEX.Reports calls: the client document of a
// report, its database and subreport controllers, and the table/procedure and connection objects.
using System.Collections.Generic;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    /// <summary>A Windows locale ID (LCID); callers cast their LCID to it.</summary>
    public enum CeLocale
    {
    }

    public enum CrConnectionInfoKindEnum
    {
        crConnectionInfoKindCRQE,
    }

    /// <summary>Named values; adding a name again replaces its value.</summary>
    public class PropertyBag
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string name] => _values[name];

        public IEnumerable<string> PropertyIDs => _values.Keys;

        public void Add(string name, object value) => _values[name] = value;
    }

    public class PropertyBagClass : PropertyBag
    {
    }

    public class ConnectionInfo
    {
        public PropertyBag Attributes { get; set; } = new PropertyBagClass();
        public CrConnectionInfoKindEnum Kind { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class Table
    {
        public ConnectionInfo ConnectionInfo { get; set; }
        public string Name { get; set; }
        public string QualifiedName { get; set; }
        public string Alias { get; set; }
    }

    public class Procedure : Table
    {
    }

    public class ProcedureClass : Procedure
    {
    }

    public class Tables : List<Table>
    {
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }
}

namespace CrystalDecisions.ReportAppServer.Controllers
{
    using CrystalDecisions.ReportAppServer.DataDefModel;

    public class DatabaseController
    {
        public Database Database { get; } = new Database();

        /// <summary>Points the report at another table: the new table takes the old one's place.</summary>
        public void SetTableLocation(Table curTable, Table newTable)
        {
            Database.Tables[Database.Tables.IndexOf(curTable)] = newTable;
        }
    }

    public class SubreportController
    {
        private readonly Dictionary<string, Database> _databases = new Dictionary<string, Database>();

        public Database GetSubreportDatabase(string subreportName)
        {
            if (!_databases.TryGetValue(subreportName, out Database database))
            {
                database = new Database();
                _databases.Add(subreportName, database);
            }
            return database;
        }

        public void SetTableLocation(string subreportName, Table curTable, Table newTable)
        {
            Tables tables = GetSubreportDatabase(subreportName).Tables;
            tables[tables.IndexOf(curTable)] = newTable;
        }
    }
}

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    using CrystalDecisions.ReportAppServer.Controllers;
    using CrystalDecisions.ReportAppServer.DataDefModel;

    public class ReportClientDocument
    {
        public CeLocale PreferredViewingLocaleID { get; set; }
        public CeLocale LocaleID { get; set; }
        public CeLocale ProductLocaleID { get; set; }
        public DatabaseController DatabaseController { get; } = new DatabaseController();
        public SubreportController SubreportController { get; } = new SubreportController();
    }
}
