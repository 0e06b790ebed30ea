/*
 * Lists all groups as id and name pairs, with the selected group id and the database id.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class SamplePointGroupViewModel
    {
        public IEnumerable<KeyValuePair<int, string>> AllGroups { get; set; }

        public int SelectedGroup { get; set; }

        public int DatabaseId { get; set; }
    }
}
