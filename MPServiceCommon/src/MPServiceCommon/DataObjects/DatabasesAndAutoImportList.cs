/*
 * Plain data holders for a list of databases, each with its own list of auto-import entries that
 * carry an ID, name and location; all lists start null.
 */
using System.Collections.Generic;

namespace MPServiceCommon.DataObjects
{
    public class DatabasesAndAutoImportList
    {
        public List<Database> Databases { get; set; }
    }

    public class Database
    {
        public int DatabaseID { get; set; }
        public List<AutoImport> AutoImports { get; set; }
    }

    public class AutoImport
    {
        public int AutoImportID { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
    }
}
