/*
 * Pairs a database identifier with an optional list of automatic imports.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL {
    public class Database {
        public int DatabaseID { get; set; }

        public List<AutoImport>? AutoImports { get; set; }

        public Database() {

        }
    }
}
