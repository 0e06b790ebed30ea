/*
 * A selection folder with its id, name, privacy flag and the id and name pairs of its selections.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Selection
{
    public class SelectionFolderResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool ArePrivate { get; set; }
        public IEnumerable<KeyValuePair<int, string>> Selections { get; set; }
    }
}
