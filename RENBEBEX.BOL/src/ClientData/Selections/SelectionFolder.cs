/*
 * Pairs a selection folder's ID and name with the selections it holds, which stay null until a
 * caller sets them.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Selections {
    public class SelectionFolder {
        public long ID { get; set; }
        public string sName { get; set; }

        public IEnumerable<Selection> Items {
            get;
            set;
        }
    }
}
