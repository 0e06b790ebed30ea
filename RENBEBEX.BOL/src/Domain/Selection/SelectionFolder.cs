/*
 * Describes a folder of selections with an optional id, a name, two private-selection flags and
 * its selections as id/name pairs.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Selection
{
    public class SelectionFolder
    {
        /// <summary>
        /// Nullable, so a folder can be described with no id.
        /// </summary>
        public int? Id { get; set; }

        public string Name { get; set; }

        public bool ArePrivateSelections { get; set; }

        public bool AreMyPrivateSelections { get; set; }

        /// <summary>
        /// ID / Name
        /// </summary>
        public IList<KeyValuePair<int, string>> Selections { get; } = new List<KeyValuePair<int, string>>();
    }
}
