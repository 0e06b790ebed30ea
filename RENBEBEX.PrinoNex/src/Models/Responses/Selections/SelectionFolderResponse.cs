/*
 * Describes a selection folder: id, name, two privacy flags and its selections as int and string
 * pairs.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionFolderResponse
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public bool ArePrivate { get; set; }
        public bool AreMyPrivate { get; set; }
        public IEnumerable<KeyValuePair<int, string>>? Selections { get; set; }
    }
}
