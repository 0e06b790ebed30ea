/*
 * All groups as id-name pairs, the chosen group id and the database id.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.SamplePoints
{
    public class SamplePointGroupViewModel
    {
        public IEnumerable<KeyValuePair<int, string>> AllGroups { get; set; }
        public int SelectedGroup { get; set; }
        public int DatabaseId { get; set; }
    }
}
