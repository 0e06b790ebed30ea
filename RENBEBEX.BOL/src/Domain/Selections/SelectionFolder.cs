using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Selections
{
    /// <summary>
    /// A folder of selections listed as id/name pairs. A null Id allows virtual folders such as the
    /// private ones.
    /// </summary>
    public class SelectionFolder
    {
        /// <summary>
        /// Gets or sets the id
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets the name
        /// </summary>
        public string Name { get => field; set => field = value; } = null!;

        /// <summary>
        /// Gets a flag that indicates if it is a private selection folder
        /// </summary>
        public bool ArePrivateSelections { get; set; }

        /// <summary>
        /// Gets a flag that indicates if it is my private selections folder
        /// </summary>
        public bool AreMyPrivateSelections { get; set; }

        /// <summary>
        /// Gets the selection summaries in the folder
        /// </summary>
        public IList<KeyValuePair<int,string>> Selections { get; } = new List<KeyValuePair<int, string>>();
    }
}
